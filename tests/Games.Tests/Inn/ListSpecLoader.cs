using System.Collections.Generic;
using Inn.Base.Common.Spec;

namespace Games.Tests.Inn
{
	/// <summary>A spec table of a few rows, handed to the managers as their loader.</summary>
	class ListSpecLoader<T> : ISpecLoader<T> where T : new()
	{
		readonly List<T> rows;
		public ListSpecLoader(params T[] rows) { this.rows = new List<T>(rows); }
		public List<T> GetAllSpecList() => rows;
	}
}
