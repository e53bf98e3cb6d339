/*
 * On Awake, loads the tip control from a resource path and parents it here, then runs Init before
 * SelectRandomItem, which relies on the maps Init fills.
 */
using UnityEngine;

public class GrowthTipControlGenerator : MonoBehaviour
{
    private GrowthTipControl growthTipControl;

    private void Awake()
    {
        growthTipControl = CommonProcedure.CreateInstance<GrowthTipControl>("UI2/Window/GrowthTip/GrowthTipControl");
        CommonProcedure.SetParent(gameObject, growthTipControl.gameObject);
        
        growthTipControl.Init();
        growthTipControl.SelectRandomItem();
    }
}
