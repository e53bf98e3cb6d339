/*
 * Describes the cost to evolve a hero of one grade and class at an evolution level: five material
 * id and quantity pairs plus gold. Materials and Quantitiies are list forms left null until other
 * code fills them.
 */
using System.Collections.Generic;
using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class HeroEvolutionSpec
	{
		public HeroGrade HeroGrade;
		public int EvolutionLevel;
		public ClassType HeroClassType;

		public int Material1;
		public int Quantity1;
		public int Material2;
		public int Quantity2;
		public int Material3;
		public int Quantity3;
		public int Material4;
		public int Quantity4;
		public int Material5;
		public int Quantity5;
		public int GoldCost;

		public List<int> Materials = null;
		public List<int> Quantitiies = null;
	}
}
