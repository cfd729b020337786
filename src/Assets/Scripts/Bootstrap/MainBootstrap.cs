/*
 * Unity scene entry point: when this ContextView wakes, it creates a MainContext with itself as
 * the context's root view.
 */
using UnityEngine;
using strange.extensions.context.impl;
using Assets.Scripts.Config;
using strange.extensions.mediation.api;
using JetBrains.Annotations;

namespace Assets.Scripts.Bootstrap
{
    public class MainBootstrap : ContextView 
    {
        [UsedImplicitly]
        void Awake ()
        {
            context = new MainContext(this);
        }
    }
}
