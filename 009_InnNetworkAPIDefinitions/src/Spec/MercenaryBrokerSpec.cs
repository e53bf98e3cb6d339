/*
 * One mercenary broker request: display strings, a Frequency, a HeroGrade, two condition type and
 * float value pairs, and honor point and gem rewards.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
    public class MercenaryBrokerSpec
    {
        public int UniqueID;
        public string UITitleName;
        public string UIClientName;
        public string UIClientSpeech;
        public int Frequency;
        public HeroGrade Grade;
        /// <summary>
        /// Two fixed condition slots; each type pairs with the float value that follows it.
        /// </summary>
        public MercenaryConditionType Condition1;
        public float ConditionValue1;
        public MercenaryConditionType Condition2;
        public float ConditionValue2;
        public int HonorPoint;
        public int Gem;
    }
}
