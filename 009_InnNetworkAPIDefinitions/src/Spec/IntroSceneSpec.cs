/*
 * One intro scene step: an image, text with an integer output type, and a print time.
 */
namespace Inn.Network.API.Definitions.Spec
{
    public class IntroSceneSpec
    {
        public int UniqueID;
        public string SceneImage;
        public int TextOutputType;
        public string SceneText;
        public int PrintTimeInS;
    }
}
