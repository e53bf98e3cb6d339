/*
 * Builds three attendance tables, keyed by day, from three separate loaders: regular, event and
 * comeback. The tables are filled once, in the constructor, and each table has a getter for one
 * day and a getter for the whole table. Later changes to a loader's data are not seen here,
 * because nothing in the class fills the tables again.
 */
using System.Collections.Generic;
using System.Linq;

using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec;

namespace Inn.Base.Common.Spec
{
	public class AttendSpecManager
	{
		private ISpecLoader<AttendSpec> specLoader = null;
		private ISpecLoader<AttendSpec> eventSpecLoader = null;
		private ISpecLoader<AttendSpec> comebackSpecLoader = null;

		/// <summary>
		/// Each table maps a spec's Day to that spec. If two specs in one loader share a Day,
		/// Dictionary.Add throws an ArgumentException and construction fails.
		/// </summary>
		private Dictionary<int, AttendSpec> specList = new Dictionary<int, AttendSpec>();
		private Dictionary<int, AttendSpec> eventSpecList = new Dictionary<int, AttendSpec>();
		private Dictionary<int, AttendSpec> comebackSpecList = new Dictionary<int, AttendSpec>();

		public AttendSpecManager(ISpecLoader<AttendSpec> specLoader, ISpecLoader<AttendSpec> eventSpecLoader, ISpecLoader<AttendSpec> comebackSpecLoader)
		{
			this.specLoader = specLoader;

			var attendSpecs = specLoader.GetAllSpecList();

			foreach(AttendSpec attendSpec in attendSpecs)
			{
				var data = attendSpec;
				specList.Add(data.Day, data);
			}

			this.eventSpecLoader = eventSpecLoader;

			attendSpecs = eventSpecLoader.GetAllSpecList();

			foreach (AttendSpec attendSpec in attendSpecs)
			{
				var data = attendSpec;
				eventSpecList.Add(data.Day, data);
			}

			this.comebackSpecLoader = comebackSpecLoader;

			attendSpecs = comebackSpecLoader.GetAllSpecList();

			foreach (AttendSpec attendSpec in attendSpecs)
			{
				var data = attendSpec;
				comebackSpecList.Add(data.Day, data);
			}
		}

		public AttendSpec Get(int day)
		{
			// A day missing from the regular table throws KeyNotFoundException instead of
			// returning null. EventGet and ComebackGet behave the same way on their own tables.
			return specList[day];
		}

		public AttendSpec[] GetAll()
		{
			// Copies the values into a new array, so adding or removing array items leaves the
			// table unchanged. The order is the dictionary's enumeration order, not a sort by day.
			return specList.Values.ToArray();
		}

		public AttendSpec EventGet(int day)
		{
			return eventSpecList[day];
		}

		public AttendSpec[] EventGetAll()
		{
			return eventSpecList.Values.ToArray();
		}

		public AttendSpec ComebackGet(int day)
		{
			return comebackSpecList[day];
		}

		public AttendSpec[] ComebackGetAll()
		{
			return comebackSpecList.Values.ToArray();
		}
	}
}
