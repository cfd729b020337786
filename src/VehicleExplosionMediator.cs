/*
 * Mediates VehicleExplosionView under StrangeIoC; its register and remove hooks have empty bodies.
 */
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using UnityEngine.UI;

	public class VehicleExplosionMediator : EventMediator<VehicleExplosionView>
	{

	    public override void OnRegister()
		{
		}

		public override void OnRemove()
		{
		}

	}
