using System;
using System.IO;
using UnityEngine;
using Framework;

namespace GamePlaza.Present
{
    /// <summary>
    /// Camera and album pickers for the head image. Both go to the native bridge
    /// (GameFramework_ECCMgr, which does nothing off Android); the picked file's path comes back
    /// through UnityPluginListener as EventId.GAMEEVENT_ID_GET_IMAGE and reaches the callback as a
    /// texture, or null when no image could be read (the caller then uploads nothing). bIfCut
    /// shrinks the picture with CGamePlaza_Function.TextureCut before it is handed on.
    /// </summary>
    public static class GamePlaza_NativeCall
    {
        static Action<string> s_actOnImage;

        public static void OpenCamera(Action<Texture2D> actOnPicked, bool bIfCut)
        {
            WaitImage(actOnPicked, bIfCut);
            GameFramework_ECCMgr.openCamera();
        }

        public static void OpenPhoto(Action<Texture2D> actOnPicked, bool bIfCut)
        {
            WaitImage(actOnPicked, bIfCut);
            GameFramework_ECCMgr.openAlbum();
        }

        /// <summary>
        /// Only the latest pick waits; one answer ends the wait.
        /// </summary>
        static void WaitImage(Action<Texture2D> actOnPicked, bool bIfCut)
        {
            if (s_actOnImage != null)
            {
                CGameFramework_GameEvent.RemoveListener((int)EventId.GAMEEVENT_ID_GET_IMAGE, s_actOnImage);
            }
            s_actOnImage = (string pszPath) =>
            {
                CGameFramework_GameEvent.RemoveListener((int)EventId.GAMEEVENT_ID_GET_IMAGE, s_actOnImage);
                s_actOnImage = null;
                Texture2D tex = null;
                if (!string.IsNullOrEmpty(pszPath) && File.Exists(pszPath))
                {
                    tex = new Texture2D(2, 2);
                    if (!tex.LoadImage(File.ReadAllBytes(pszPath)))
                    {
                        tex = null;
                    }
                    else if (bIfCut)
                    {
                        tex = CGamePlaza_Function.TextureCut(tex);
                    }
                }
                actOnPicked(tex);
            };
            CGameFramework_GameEvent.AddListener((int)EventId.GAMEEVENT_ID_GET_IMAGE, s_actOnImage);
        }
    }
}
