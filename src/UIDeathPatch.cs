/*
 * Renames the death screen's respawn-bed buttons after the nearest map location. On Awake the
 * plugin applies every Harmony patch in its assembly. The postfix on UIDeath.Open then walks the
 * world's beds and skips beds built by other characters unless spawn points are shared. It labels
 * each remaining bed's button with the closest location's name.
 */
using BepInEx;
using HarmonyLib;
using System.Collections.Generic;
using System.Reflection.Emit;
using UnityEngine;
using UnityEngine.UI;

namespace LocationBasedBeds
{
    [BepInPlugin("LocationBasedBeds", "Location Based Beds", "1.0.0")]
    public class Plugin : BaseUnityPlugin
    {
        public void Awake()
        {
            new Harmony("LocationBasedBeds").PatchAll();
        }
    }

    [HarmonyPatch]
    public static class UIDeathPatch
    {
        /// <summary>
        /// Linear scan that compares squared distances. It returns null when the location list is
        /// empty.
        /// </summary>
        static Location FindClosestLocation(Vector3 worldPos)
        {
            Location closest = null;
            float closestDistance = float.MaxValue;
            foreach (var loc in WorldScene.code.locationsList)
            {
                var delta = worldPos - loc.mapLocator.position;
                var distance = delta.sqrMagnitude; //squared == faster

                if (distance < closestDistance)
                {
                    closestDistance = distance;
                    closest = loc;
                }
            }
            return closest;
        }

        [HarmonyPatch(typeof(UIDeath), "Open"), HarmonyPostfix]
        public static void Open_Postfix(UIDeath __instance)
        {
            // Buttons come from a non-public field, and button i is taken as bed i's button.
            List<Button> interactBtns = Traverse.Create(__instance).Field("InteractBtns").GetValue<List<Button>>();
            for (int i = 0; i < WorldScene.code.Beds.Count; i++)
            {
                var bed = WorldScene.code.Beds[i];
                // With unshared spawn points, only beds this character built get renamed.
                if (!Mainframe.code.WorldManager.IsSpawnPointShared && bed.BuilderID != Mainframe.code.SaveManager.CurrentCharacterGuid)
                {
                    continue;
                }

                var btn = interactBtns[i];
                var loc = FindClosestLocation(bed.transform.position);
                if (loc != null)
                {
                    // Only the first Text found under the button changes.
                    btn.GetComponentInChildren<Text>().text = loc.locationName;
                }
            }
        }
    }
}
