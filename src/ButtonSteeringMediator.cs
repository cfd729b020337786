/*
 * Connects ButtonSteeringView to the player's vehicle. On StartLevel, or right away at
 * registration if a vehicle already exists, it hands the view the vehicle's VehicleController and
 * sets that controller's maxSteerAngle to GameConfig.SteerMaxAngle (120).
 */
using strange.extensions.mediation.impl;
using Assets.Scripts.Model;
using Assets.Scripts.Config;
using EVP;
using Assets.Scripts.Event;
using UnityEngine;

public class ButtonSteeringMediator : EventMediator<ButtonSteeringView>
{
    [Inject]
    public IVehicleModel vehicleModel { get; set; }
    [Inject]
    public IPlayerModel playerModel { get; set; }
    [Inject]
    public ISceneModel sceneModel { get; set; }
    [Inject]
    public IGameModel gameModel { get; set; }

    private VehicleController _controller;

    public override void OnRegister()
    {
        dispatcher.AddListener(GameEvent.StartLevel, OnStartLevel);

        // Covers a mediator registered after StartLevel has already fired, which would otherwise
        // never receive the event.
        if (vehicleModel.Vehicle != null)
            OnStartLevel();
    }

    public override void OnRemove()
    {
        dispatcher.RemoveListener(GameEvent.StartLevel, OnStartLevel);
    }

    void OnStartLevel()
    {
        // If CarLoaded is false, view.controller stays unassigned and the view's Update does
        // nothing.
        if (sceneModel.CarLoaded)
        {
            view.controller = vehicleModel.Vehicle.GetComponent<VehicleController>();
            view.controller.maxSteerAngle = GameConfig.SteerMaxAngle;
        }
    }
}
