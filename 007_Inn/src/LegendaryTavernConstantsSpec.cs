/// <summary>
/// One row of the LegendaryTavernConstants_Data table: the name of a LegendaryTavernConstants
/// field and its value as text.
/// </summary>
public class LegendaryTavernConstantsSpec
{
  public string Name;
  public string Value;
}
