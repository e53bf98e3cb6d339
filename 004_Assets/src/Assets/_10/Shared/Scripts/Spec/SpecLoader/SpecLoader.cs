using System.Collections.Generic;
using Inn.Base.Common.Spec;

namespace Assets._10.Shared.Scripts.Spec.SpecLoader
{
    /// <summary>
    /// The rows of the spec table Resources/Spec/&lt;specName&gt;, a JSON list of T.
    /// </summary>
    public class SpecLoader<T> : ISpecLoader<T> where T : new()
    {
        private string specName;

        public SpecLoader(string specName)
        {
            this.specName = specName;
        }

        public List<T> GetAllSpecList()
        {
            return JsonSpecLoader.JsonSpecLoader.Load<List<T>>(specName);
        }
    }
}
