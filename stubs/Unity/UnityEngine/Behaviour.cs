// Stand-in for UnityEngine.Behaviour: a component that can be enabled and disabled.
using UnityEngine.StandIn;

namespace UnityEngine
{
	public class Behaviour : Component
	{
		internal bool enabledFlag = true;

		/// <summary>OnEnable/OnDisable run when the flag changes on an object active in the scene.</summary>
		public bool enabled
		{
			get { return enabledFlag; }
			set
			{
				if (enabledFlag == value)
				{
					return;
				}
				enabledFlag = value;
				if (this is MonoBehaviour behaviour && gameObject.activeInHierarchy)
				{
					if (value)
					{
						Engine.Wake(behaviour);
					}
					else
					{
						Engine.Sleep(behaviour, false);
					}
				}
			}
		}

		public bool isActiveAndEnabled
		{
			get { return enabledFlag && gameObject.activeInHierarchy; }
		}
	}
}
