namespace Assets._02.Scripts.UI2.Win.WinIventory
{
    /// <summary>
    /// The state a screen keeps for one inventory icon: the data it shows, whether it is checked and
    /// whether it is shown bright. The icon follows these.
    /// </summary>
    public class InventoryIconContext<T>
    {
        public T TargetData;
        public bool IsChecked;
        public bool IsButtonColorActive = true;
    }
}
