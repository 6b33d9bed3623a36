// Several files name UIHelps, and CommonHelper.X, without a using that reaches Common.CommonHelper.
global using UIHelps = Common.CommonHelper.UIHelps;
global using CommonHelper = Common.CommonHelper;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Common.CommonHelper
{
    /// <summary>
    /// Helpers for the UI's objects: finding them by path, labels, masks, and placing 3D models in
    /// the UI (nothing is drawn: a model goes where its anchor is).
    /// </summary>
    public static class UIHelps
    {
        public enum UICameraType
        {
            Camera3D,
        }

        /// <summary>The UI's scale against the screen; the UI here is not scaled.</summary>
        public static float activeScale = 1;

        /// <summary>The text in NGUI's colour markup: [rrggbb]text[-].</summary>
        public static string GetUILabelColorStr(string text, Color color)
        {
            return "[" + NGUIText.EncodeColor(color) + "]" + text + "[-]";
        }

        /// <summary>Makes a click on the object run the handler.</summary>
        public static void SetUIEventVoidDelegate(GameObject go, UIEventListener.VoidDelegate handler)
        {
            UIEventListener.Get(go).onClick = handler;
        }

        /// <summary>Makes a click on the object run the handler; the flag asks the game for its click sound, which does not sound here.</summary>
        public static void SetUIEventVoidDelegate(GameObject go, UIEventListener.VoidDelegate handler, bool withSound)
        {
            SetUIEventVoidDelegate(go, handler);
        }

        /// <summary>
        /// Loads the texture at that path onto the object's UITexture, then hands it to onLoaded.
        /// </summary>
        public static void DrawTexture_Async(GameObject go, string path, object material, Action<UnityEngine.Object> onLoaded, bool makePixelPerfect)
        {
            TextureLoader.AsyncLoadTexture(path, texture =>
            {
                UITexture uiTexture = go == null ? null : go.GetComponent<UITexture>();
                if (uiTexture != null)
                {
                    uiTexture.mainTexture = texture as Texture2D;
                }

                if (onLoaded != null)
                {
                    onLoaded(texture);
                }
            });
        }

        /// <summary>Lets go of the texture the UITexture shows, and of the UITexture.</summary>
        public static void UnloadTexture(ref UITexture uiTexture)
        {
            Texture2D texture = uiTexture.mainTexture;
            TextureLoader.UnloadTexture(ref texture);
            uiTexture.mainTexture = null;
            uiTexture = null;
        }

        /// <summary>MakeRows with the grid's first child (hidden) as the template.</summary>
        public static List<Transform> MakeRows(Transform grid, int count)
        {
            return MakeRows(grid, grid.GetChild(0).gameObject, count);
        }

        /// <summary>
        /// Removes the list's rows (its children but the template), adds count shown copies of the
        /// template under it, lays them out again when the list is a UIGrid, and returns them.
        /// </summary>
        public static List<Transform> MakeRows(Transform list, GameObject template, int count)
        {
            foreach (Transform child in list)
            {
                if (child.gameObject != template)
                {
                    UnityEngine.Object.Destroy(child.gameObject);
                }
            }

            var rows = new List<Transform>();
            for (int i = 0; i < count; i++)
            {
                GameObject row = NGUITools.AddChild(list.gameObject, template);
                row.SetActive(true);
                rows.Add(row.transform);
            }
            UIGrid grid = list.GetComponent<UIGrid>();
            if (grid != null)
            {
                grid.repositionNow = true;
            }

            return rows;
        }

        /// <summary>The object at the path under root, or null.</summary>
        public static GameObject GetGameObject(Transform root, string path)
        {
            Transform node = root.Find(path);
            return node == null ? null : node.gameObject;
        }

        /// <summary>
        /// Where an object seen through the UI camera shows to the other camera, at that depth:
        /// here both see one space, so it is the object's position. False when there is no object.
        /// </summary>
        public static bool GetGameObjectPositionFromUICameraToTagCamera(GameObject go, Camera uiCamera, Camera tagCamera, ref Vector3 pos, float depth)
        {
            if (go == null)
            {
                return false;
            }

            pos = go.transform.position;
            return true;
        }

        public static T GetComponentInChild<T>(Transform root, string path) where T : Component
        {
            Transform node = root.Find(path);
            return node == null ? null : node.GetComponent<T>();
        }

        public static T GetComponentInChild<T>(GameObject root, string path) where T : Component
        {
            return GetComponentInChild<T>(root.transform, path);
        }

        public static void WriteLabel(GameObject root, string path, string text)
        {
            UILabel label = GetComponentInChild<UILabel>(root, path);
            if (label != null)
            {
                label.text = text;
            }
        }

        /// <summary>Runs before, waits the seconds, then runs after (either may be null).</summary>
        public static IEnumerator DoFuncAfterFunc(Action before, float seconds, Action after)
        {
            if (before != null)
            {
                before();
            }

            yield return new WaitForSeconds(seconds);
            if (after != null)
            {
                after();
            }
        }

        /// <summary>Makes the object catch the clicks that fall on it, so they go no further.</summary>
        public static void CreateMaskCollider(GameObject go)
        {
            UnityUtils.RequireComponent<BoxCollider>(go);
        }

        /// <summary>Destroys the open panel of type T, if there is one.</summary>
        public static void CloseOpenedUIPanel<T>() where T : UIScene
        {
            T panel = UIManager.Instance.FindUISceneByType<T>();
            if (panel != null)
            {
                UIManager.Instance.CloseScene(panel, true);
            }
        }

        /// <summary>Where a model of that size shows at a UI anchor: the anchor's position.</summary>
        public static void GetTargetObjectWorldPosAdjustedByUISize(GameObject anchor, float modelSize, float uiSize, Camera uiCamera, Camera camera3D, ref Vector3 pos)
        {
            pos = anchor.transform.position;
        }

        public static Vector3 GetUIRootBaseScaleToOne()
        {
            return Vector3.one;
        }

        /// <summary>Turns a model to face the camera (no drawing here: it keeps its rotation).</summary>
        public static void SetLookAtCamera(Transform model, UICameraType camera)
        {
        }
    }
}
