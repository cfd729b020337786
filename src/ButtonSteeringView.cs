/*
 * Each frame, eases the assigned VehicleController's steer input toward -1, 1 or 0 according to
 * two on-screen buttons.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using EVP;

public class ButtonSteeringView : EventView
{
    public SteeringButton leftButton;
    public SteeringButton rightButton;
    public VehicleController controller;

    private void Update()
    {
        if (controller != null)
        {
            // The left button wins if both are pressed. At 60 fps the factor is 0.0167 × 2.1 ≈
            // 0.035, so input closes about 3.5% of the gap to full lock per frame. On release it
            // uses 6.5 (≈ 0.108), returning to center about three times faster.
            if (leftButton.pressed)
                controller.steerInput = Mathf.Lerp(controller.steerInput, -1, Time.deltaTime * 2.1f);
            else if (rightButton.pressed)
                controller.steerInput = Mathf.Lerp(controller.steerInput, 1, Time.deltaTime * 2.1f);
            else
                controller.steerInput = Mathf.Lerp(controller.steerInput, 0, Time.deltaTime * 6.5f);
        }
    }
}
