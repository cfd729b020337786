/*
 * Blows a vehicle apart on its first hard collision: driving control is switched off, the body
 * gets an explosion impulse from a point 2 units back along world z, the particle rig is shown,
 * and each tyre is detached and pushed away from their mean position. ResultEvent is then
 * dispatched to the view's listeners.
 */
using System;
using strange.extensions.dispatcher.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;
using EVP;


public class VehicleExplosionView : EventView {
	internal const string ResultEvent = "RESULT_EVENT";

    public GameObject ExplosionParticleRig;
	public Rigidbody mRigidBody;
    public GameObject[] Tyres;

    public VehicleController vehicleController;

    /// <summary>
    /// Keeps the explosion to a single run; nothing in this class resets it.
    /// </summary>
    private bool exploded;

    void OnCollisionEnter(Collision collision)
    {

        // The first collision with a relative speed above 5 triggers the explosion, whatever the
        // other collider is.
        if (!exploded && collision.relativeVelocity.magnitude > 5)
        {
            Explode();
        }
        
    }



    void Explode()
    {
        exploded = true;
        vehicleController.enabled = false;

        mRigidBody.AddExplosionForce(7000, mRigidBody.position - new Vector3(0, 0, 2), 100, 10, ForceMode.Impulse);

        ExplosionParticleRig.SetActive(true);
        Vector3 explosionBasePoint = Vector3.zero;
        foreach (var tyre in Tyres)
        {
            tyre.GetComponentInChildren<SphereCollider>().enabled = true;
            // Unparenting lets each tyre move on its own instead of following the body.
            tyre.transform.parent = null;
            Rigidbody tyreRig = tyre.GetComponentInChildren<Rigidbody>();
            tyreRig.isKinematic = false;
            explosionBasePoint += tyreRig.transform.position;
          
        }
        // Divides by 4 whatever Tyres.Length is, so the point is the tyres' mean only when there
        // are exactly four.
        explosionBasePoint /= 4;
        foreach (var tyre in Tyres)
        {
            tyre.GetComponentInChildren<Rigidbody>().AddExplosionForce(250, explosionBasePoint  +new Vector3(UnityEngine.Random.Range(0.1f, 0.2f), UnityEngine.Random.Range(0.1f, 0.2f), UnityEngine.Random.Range(0.1f, 0.2f)), 10,3, ForceMode.Impulse);

        }
        dispatcher.Dispatch(ResultEvent);
    }
}
