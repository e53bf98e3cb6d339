/*
 * Describes hero reinforcement cost for one grade and class over ReinforceLvMin to ReinforceLvMax
 * as five material id and quantity pairs, all defaulting to zero. Unlike ItemGenReinforceSpec
 * there is no gold cost field. Materials and Quantitiies stay null until other code fills them.
 */
using System.Collections.Generic;
using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
    public class HeroReinforceSpec
    {
        public HeroGrade          HeroGrade;
        public ClassType       HeroClassType;
        public int                ReinforceLvMin = 0;
        public int                ReinforceLvMax = 0;

        public int  Material1   = 0;
        public int  Quantity1   = 0;
        public int  Material2   = 0;
        public int  Quantity2   = 0;
        public int  Material3   = 0;
        public int  Quantity3   = 0;
        public int  Material4   = 0;
        public int  Quantity4   = 0;
        public int  Material5   = 0;
        public int  Quantity5   = 0;

		public List<int> Materials = null;
		public List<int> Quantitiies = null;
    }
}
