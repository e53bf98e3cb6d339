using gartaVel.Engine.Serialize;
using UnityEngine;

namespace Assets._10.Shared.Scripts.Spec.JsonSpecLoader
{
    /// <summary>
    /// Reads a spec table shipped as the JSON text asset Resources/Spec/&lt;name&gt;.
    /// </summary>
    public static class JsonSpecLoader
    {
        public const string SpecFolder = "Spec/";

        public static T Load<T>(string name)
        {
            TextAsset textAsset = Resources.Load<TextAsset>(SpecFolder + name);
            if (textAsset == null)
            {
                throw new System.IO.FileNotFoundException("No spec table " + name);
            }
            return JsonSerializer.Deserialize<T>(textAsset.text);
        }
    }
}
