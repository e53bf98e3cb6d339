using System.Collections;
using System.Collections.Generic;

public class TextureResourceAllocationPendingList
{
    Dictionary<string, int> reservationMap = new Dictionary<string, int>();

    public void ReserveAllocation(string bundleName)
    {
        int count = 0;

        if (reservationMap.TryGetValue(bundleName, out count) == false)
        {
            count = 0;
        }
        ++count;
        reservationMap[bundleName] = count;
    }

    public void RemoveReservation(string bundleName)
    {
        int count = 0;
        if (reservationMap.TryGetValue(bundleName, out count))
        {
            --count;
            if (count <= 0)
            {
                reservationMap.Remove(bundleName);
            }
            else
            {
                reservationMap[bundleName] = count;
            }
        }
    }

    public IEnumerator WaitForAllAllocationDone()
    {
        while (reservationMap.Count > 0)
        {
            yield return null;
        }
    }
}
