/*
 * Shows vinyl decals on six car parts, each a GameObject looked up by its VehicleVinylCategories
 * value. Initialize must run before Preview, SetVinyls or FocusCameraToPart, because it builds the
 * category map and hides every part. A decal is shown by activating its part and putting the
 * sprite's texture on the part's renderer material. It is cleared by deactivating the part and
 * removing the texture. Saved vinyls arrive as category-to-id pairs and are resolved against the
 * Vinyls list by id.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.View.Menu.Garage;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Assets.Scripts.View.Car
{
    public class VehicleDecalController : EventView
    {

        public GameObject Roof;

        public GameObject Hood;

        public GameObject MudGuardFL;

        public GameObject MudGuardFR;

        public GameObject DoorL;

        public GameObject DoorR;

        public List<VehicleVinyl> Vinyls;

        /// <summary>
        /// This stays null until Initialize builds it.
        /// </summary>
        private Dictionary<VehicleVinylCategories, GameObject> categoryMap;


        public VehicleVinyl GetItem(string id)
        {
            // List.Find returns null when no vinyl has this id.
            return Vinyls.Find(delegate (VehicleVinyl current)
            {
                return current.id == id;
            });
        }

        public void Initialize()
        {
            // Parts left unassigned in the inspector go in as null entries and are skipped by
            // SetDecalTexture.
            this.categoryMap = new Dictionary<VehicleVinylCategories, GameObject>(System.Enum.GetValues(typeof(VehicleVinylCategories)).Length)
            {
                {VehicleVinylCategories.Roof, Roof },
                {VehicleVinylCategories.Hood, Hood },
                {VehicleVinylCategories.MudGuardFL, MudGuardFL },
                {VehicleVinylCategories.MudGuardFR, MudGuardFR },
                {VehicleVinylCategories.DoorL, DoorL },
                {VehicleVinylCategories.DoorR, DoorR },
            };

            // Every part starts hidden with no texture.
            foreach (var item in categoryMap.Values)
            {
                this.SetDecalTexture(item, null);
            }
        }

        public void Preview(VehicleVinylItem vinyl)
        {
            // A category with no entry in the map makes the indexer throw KeyNotFoundException.
            var decalTarget = categoryMap[vinyl.category];

            if (decalTarget != null)
            {
                this.SetDecalTexture(decalTarget, vinyl.sprite);
            }
        }

        private void SetDecalTexture(GameObject decalTarget, Sprite vinylSprite)
        {
            if (decalTarget != null)
            {
                decalTarget.SetActive(vinylSprite != null);

                if (vinylSprite != null)
                {
                    // Renderer.material gives this renderer its own material instance, so setting
                    // the texture does not affect other objects that share the material.
                    decalTarget.GetComponent<Renderer>().material.mainTexture = vinylSprite.texture;
                }
                else
                {
                    decalTarget.GetComponent<Renderer>().material.mainTexture = null;
                }
            }
        }

        public void SetVinyls(Dictionary<VehicleVinylCategories, string> vinyls)
        {
            // Each part shows its category's saved vinyl; parts without one are cleared.
            foreach (var pair in categoryMap)
            {
                string id;
                // If the saved id matches no vinyl, for example Hood mapped to an id missing from
                // Vinyls, GetItem returns null and the hood is cleared.
                var vinyl = vinyls.TryGetValue(pair.Key, out id) ? GetItem(id) : null;
                this.SetDecalTexture(pair.Value, vinyl != null ? vinyl.sprite : null);
            }
        }

        public void FocusCameraToPart(VehicleVinylCategories category)
        {
            // The part's GameObject goes out as data on the view's own dispatcher.
            // VehicleDecalMediator relays it to the context dispatcher.
            dispatcher.Dispatch(GameEvent.CameraFocus, categoryMap[category]);
        }
    }
}
