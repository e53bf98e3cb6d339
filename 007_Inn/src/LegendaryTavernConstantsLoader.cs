using System;
using System.Globalization;
using System.Reflection;
using Inn.Base.Common.Spec;

/// <summary>
/// Fills LegendaryTavernConstants from its spec table
/// (SharedConstants.SpecName_LegendaryTavernConstantsSpec), one field per row, by name.
/// </summary>
public static class LegendaryTavernConstantsLoader
{
  public static void Load(ISpecLoader<LegendaryTavernConstantsSpec> specLoader)
  {
    foreach (LegendaryTavernConstantsSpec spec in specLoader.GetAllSpecList())
    {
      // A row naming no field of the class is a key only the server reads.
      FieldInfo field = typeof(LegendaryTavernConstants).GetField(spec.Name, BindingFlags.Public | BindingFlags.Static);
      if (field != null)
        field.SetValue(null, Convert.ChangeType(spec.Value, field.FieldType, CultureInfo.InvariantCulture));
    }
  }
}
