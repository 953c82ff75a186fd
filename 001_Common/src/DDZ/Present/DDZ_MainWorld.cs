/*
 * Builds and maintains the 3D table scene for the card game. Awake applies the user's chosen
 * background material and table prefab, looks up four seat anchors, places avatars, registers
 * event listeners and tweens the camera into place. RefreshGameSeatChairAndGameRole is the central
 * routine: startup, the settings toggle, room dismiss/reload events and seat-change notifications
 * all lead to it, and it creates, keeps or destroys one seat's avatar. The "HeadToggle" preference
 * is re-read from PlayerPrefs each time rather than cached; it switches to a view without chairs
 * or avatars and also turns off avatar click-picking in Update. Listeners are added once, guarded
 * by a flag, and removed in OnDestroy.
 */
using DDZ.Logic;
using Framework;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace DDZ.Present
{
    public class DDZ_MainWorld : MonoBehaviour
    {
        /// <summary>
        /// Starts as the scene's default table child and is replaced by the instantiated prefab
        /// when a custom table model is applied.
        /// </summary>
        private Transform m_pcTableTra;
        Transform pc_MainCamera;
        /// <summary>
        /// Index 0–3 holds the scene objects GameSeat1–GameSeat4.
        /// </summary>
        Transform[] m_pacGameSeatTrans;

        /// <summary>
        /// Keeps listener registration and removal balanced, so repeated calls neither
        /// double-register nor remove twice.
        /// </summary>
        private bool m_bIfListenerAdd;

        /// <summary>
        /// Templates loaded once in Awake and cloned per seat for users whose RoleModel is 0.
        /// </summary>
        GameObject m_pcGameRoleBoy;
        GameObject m_pcGameRoleGirl;

        Animator pcGameRoleAnimator;
        void Awake()
        {
            pc_MainCamera = transform.Find("Main Camera");
            
            m_pcGameRoleBoy = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("GamePlaza", "boy");
            m_pcGameRoleGirl = (GameObject)Framework_GameModelMgr.Instance.LoadAsset("GamePlaza", "girl");

            //设置背景
            if (SelfGameUser.BackGroundModel > 0)
            {
                // The id is used only when the collection has an entry for it; that entry's
                // STR_Model forms the material asset name "Common_<model>.mat".
                if (Common.Logic.Common_MainLogic.CollectionInfo[SelfGameUser.BackGroundModel.ToString()] != null)
                {
                    transform.Find("zhuo/BG").GetComponent<Renderer>().materials[0].CopyPropertiesFromMaterial((Material)Framework_GameModelMgr.Instance.LoadAsset("Common", "Common_" + Common.Logic.Common_MainLogic.CollectionInfo[SelfGameUser.BackGroundModel.ToString()]["STR_Model"] + ".mat"));
                }

            }

            // Captured before any customization, so m_pcTableTra is valid even when no custom
            // table applies.
            m_pcTableTra = transform.Find("zhuo/zhuozi").GetChild(0);
            //设置桌子
            if (SelfGameUser.TableModel > 0)
            {
                if (Common.Logic.Common_MainLogic.CollectionInfo[SelfGameUser.TableModel.ToString()] != null)
                {
                    GameObject newGO = (GameObject)GameObject.Instantiate((GameObject)Framework_GameModelMgr.Instance.LoadAsset("Poker", "Poker_Table_" + Common.Logic.Common_MainLogic.CollectionInfo[SelfGameUser.TableModel.ToString()]["STR_Model"] + ".prefab"));
                    if (newGO != null)
                    {
                        if (transform.Find("zhuo/zhuozi").childCount > 0)
                        {
                            // Destroy is deferred to the end of the frame, so the old table is
                            // still a child when the new one is parented below.
                            Destroy(transform.Find("zhuo/zhuozi").GetChild(0).gameObject);
                        }
                        newGO.transform.SetParent(transform.Find("zhuo/zhuozi"));
                        newGO.transform.GetComponent<Transform>().localPosition = Vector3.zero;
                        newGO.transform.GetComponent<Transform>().localEulerAngles = Vector3.zero;
                        newGO.transform.localScale = new Vector3(1, 1, 1);
                        m_pcTableTra = newGO.transform;
                    }
                }
            }
            
            m_pacGameSeatTrans = new Transform[4];
            for (uint un32SeatIndex = 0; un32SeatIndex < 4; un32SeatIndex++)
            {
                //设置游戏位置的信息
                m_pacGameSeatTrans[un32SeatIndex] = transform.Find("GameSeat" + (un32SeatIndex + 1));
                // Seats are refreshed before the listeners are registered, so the scene shows the
                // room state at load time.
                RefreshGameSeatChairAndGameRole(un32SeatIndex + 1);
            }
            //第三排（右）位置关闭
            m_pacGameSeatTrans[2].gameObject.SetActive(false);

            // The flag makes this a no-op if it is already registered.
            CheckAddGameEventListener();

            initCamera();
        }

        void OnDestroy()
        {
            CheckRemoveGameEventListener();
        }

        //创建时设置相机
        private void initCamera()
        {
            //默认视角
            Vector3 camerPos = new Vector3(-0.005000055f, 9.403143f, -13.07617f);
            // Default pose. It is overridden by the head-toggle branch, and either way it is
            // applied below as 0.5 s tweens, so a later call from the settings handler animates
            // from the current pose.
            Vector3 camerRotation = new Vector3(19.733f, 0, 0);
            Transform zhuoBgTra = transform.Find("zhuo/BG");
            Vector3 zhuoBgPos = new Vector3(0f, 21f, 13.8f);
            Vector3 zhuoBgRotation = new Vector3(-340.045f, 0, 180);
            Vector3 zhuoBgScale = new Vector3(3.09391f, 0.8642201f, 1.760017f);

            //无头视角-玩家区视角
            if (Framework_CUtils.ReadPlayerPrefs("HeadToggle", false)) {
                camerPos = new Vector3(-0.005000055f, 11.38028f, -11.4f);
                camerRotation = new Vector3(34.729f, 0f, 0f);
                zhuoBgPos = new Vector3(0.42f, 14.38f, 15.69f);
                zhuoBgRotation = new Vector3(-324.931f, 0f, 180f);
                zhuoBgScale = new Vector3(2.683305f, 0.7495261f, 1.419665f);
                // In this view the chairs of seats 2 and 4 are also hidden;
                // RefreshGameSeatChairAndGameRole keeps chair visibility in step for occupied
                // seats.
                transform.Find("GameSeat2").Find("Chair")?.gameObject.SetActive(false);
                transform.Find("GameSeat4").Find("Chair")?.gameObject.SetActive(false);
            }

            //全屏时相机调整
            else if (Screen.width > 1920){
                // Extra width beyond 16:9. For 2560x1080: ratio = 2.370 - 1.778 ≈ 0.593, so shift
                // ≈ -13.51 - 5.80 ≈ -19.31 on the x of seat 1's avatar anchor.
                float ratio = ((float)Screen.width / (float)Screen.height) - (1920f / 1080f);
                float shift = -13.51f - 9.779243f * ratio;

                // Only reached when HeadToggle is off, because this branch is an else-if.
                m_pacGameSeatTrans[0].Find("GameRolePos").localPosition = new Vector3(shift, -96.35f, 58.10804f);
            }


            OBVOLIXDoTweenAgent.DoLocalMove(pc_MainCamera.transform, camerPos, 0.5f);
            OBVOLIXDoTweenAgent.DOLocalRotate(pc_MainCamera.transform, camerRotation, 0.5f);
            OBVOLIXDoTweenAgent.DoLocalMove(zhuoBgTra, zhuoBgPos, 0.5f);
            OBVOLIXDoTweenAgent.DOLocalRotate(zhuoBgTra, zhuoBgRotation, 0.5f);
            OBVOLIXDoTweenAgent.DOScale(zhuoBgTra, zhuoBgScale, 0.5f);
        }

        void Update()
        {
            CheckRayToRole();
        }

        Ray ray1;
        Ray ray2;
        RaycastHit hitInfo2;
        void CheckRayToRole()
        {
            //无头视角
            if (Framework_CUtils.ReadPlayerPrefs("HeadToggle", false))
            {
                return;
            }

            if (Input.GetMouseButtonDown(0))
            {
                // The loop stops at the first camera named "UICamera", so ray2 is only taken from
                // a "Main Camera" that comes before it in Camera.allCameras.
                for (int i = 0; i < Camera.allCamerasCount; i++)
                {
                    if (Camera.allCameras[i].name == "Main Camera")
                    {
                        ray2 = Camera.allCameras[i].ScreenPointToRay(Input.mousePosition);
                    }
                    else if (Camera.allCameras[i].name == "UICamera")
                    {
                        ray1 = Camera.allCameras[i].ScreenPointToRay(Input.mousePosition);
                        break;
                    }
                }
                //判断射线是否打到UI上
                if (!EventSystem.current.IsPointerOverGameObject())
                {
                    // Both rays are tested in turn. The clicked avatar's user id is read from its
                    // second child's name, which RefreshGameSeatChairAndGameRole sets; uint.Parse
                    // throws if that name is not a number.
                    if (Physics.Raycast(ray2, out hitInfo2))
                    {
                        GameObject hitObject = hitInfo2.collider.gameObject;
                        if (hitObject.name == "GameRole")
                        {
                            //点击了玩家
                            GamePlaza.Present.GamePlaza_Function.OpenUserInfoPanel(uint.Parse(hitObject.transform.GetChild(1).name));
                        }
                    }
                    if (Physics.Raycast(ray1, out hitInfo2))
                    {
                        GameObject hitObject = hitInfo2.collider.gameObject;
                        if (hitObject.name == "GameRole")
                        {
                            //点击了玩家
                            GamePlaza.Present.GamePlaza_Function.OpenUserInfoPanel(uint.Parse(hitObject.transform.GetChild(1).name));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 刷新游戏位置座位和游戏玩家
        /// </summary>
        /// <param name="un32GameSeatID">游戏座位ID</param>
        public void RefreshGameSeatChairAndGameRole(uint un32GameSeatID)
        {
            // With no current room, the avatars of all four seats are cleared whatever seat id was
            // passed.
            if (CurGameRoom == null)
            {
                for (int i = 1; i < 5; i++)
                {
                    Transform pc_Pos = transform.Find("GameSeat" + i).Find("GameRolePos");
                    Transform pcGameRole = pc_Pos.Find("GameRole");
                    if ((pcGameRole != null))
                    {
                        Destroy(pcGameRole.gameObject);
                    }

                }
                return;
            }

            DDZ_GameSeat pcGameSeat = CurGameRoom.GetGameSeatByID(un32GameSeatID);
            if (pcGameSeat == null)
            {
                return;
            }

            // Maps the absolute seat id to a display slot relative to the local user's seat, with
            // 3 passed as the seat count. A result of 0 leaves the scene unchanged.
            uint un32GameSeatIndex = Common.Logic.Function_Poker.GetRelativeGameSeatID(3, SelfGameUser.CurPosInfo.un32GameSeatID, pcGameSeat.GameSeatID);
            if (un32GameSeatIndex == 0)
            {
                return;
            }

            Transform pcPosGO = transform.Find("GameSeat" + un32GameSeatIndex).Find("GameRolePos");
            Transform pcGameRoleGO = pcPosGO.Find("GameRole");


            // The chair shows exactly when the head-toggle view is off.
            transform.Find("GameSeat" + un32GameSeatIndex).Find("Chair")?.gameObject.SetActive(!Framework_CUtils.ReadPlayerPrefs("HeadToggle", false));

            if (Framework_CUtils.ReadPlayerPrefs("HeadToggle", false))
            {
                if (pcGameRoleGO != null)
                {
                    Destroy(pcGameRoleGO.gameObject);
                }
                return;
            }


            // An empty seat, or a user id of 0, clears any avatar there.
            if (pcGameSeat.GameUser == null || pcGameSeat.GameUser.GameUserID == 0)
            {
                if (pcGameRoleGO != null)
                {
                    Destroy(pcGameRoleGO.gameObject);
                }
                return;
            }
            

            GameObject pcCurRoleGO = null;
            if (pcGameRoleGO != null)
            {
                // An existing avatar is kept when it belongs to the same occupant; an avatar of a
                // different player is removed so the new occupant gets a model.
                if (pcGameRoleGO.GetChild(1).name == "" + pcGameSeat.GameUser.GameUserID)
                {
                    return;
                }
                // Unparenting takes the doomed object out of the hierarchy at once, so a later
                // Find("GameRole") under this anchor in the same frame finds only the new avatar.
                pcGameRoleGO.SetParent(null);
                Destroy(pcGameRoleGO.gameObject);
            }

            // Default models: Sex 1 gets the boy, any other value gets the girl, which is raised
            // 0.2 on y.
            if (pcGameSeat.GameUser.RoleModel == 0)
            {
                if (pcGameSeat.GameUser.Sex == 1)
                {
                    pcCurRoleGO = Instantiate(m_pcGameRoleBoy);
                    pcCurRoleGO.transform.SetParent(pcPosGO);
                    pcCurRoleGO.transform.localScale = Vector3.one;
                    pcCurRoleGO.transform.localPosition = Vector3.zero;
                }
                else
                {
                    pcCurRoleGO = Instantiate(m_pcGameRoleGirl);
                    pcCurRoleGO.transform.SetParent(pcPosGO);
                    pcCurRoleGO.transform.localScale = Vector3.one;
                    pcCurRoleGO.transform.localPosition = new Vector3(0f, 0.2f, 0f);
                }

            }
            else
            {
                // A custom model's asset name is the collection's STR_Model entry for that
                // RoleModel id.
                pcCurRoleGO = Instantiate((GameObject)Framework_GameModelMgr.Instance.LoadAsset("GamePlaza", Common.Logic.Common_MainLogic.CollectionInfo[pcGameSeat.GameUser.RoleModel.ToString()]["STR_Model"]));
                pcCurRoleGO.transform.SetParent(pcPosGO);
                pcCurRoleGO.transform.localScale = Vector3.one;
                pcCurRoleGO.transform.localPosition = Vector3.zero;
            }
            pcCurRoleGO.name = "GameRole";
            // The prefab must have at least two children. This name is the key for the
            // same-occupant check above and for click-picking in CheckRayToRole.
            pcCurRoleGO.transform.GetChild(1).name = "" + pcGameSeat.GameUser.GameUserID;
            if (SelfGameSeat != null && pcGameSeat.GameSeatID == SelfGameSeat.GameSeatID)
            {
                // The local user's own avatar gets layer 9 on its root and direct children only,
                // not deeper descendants, and is drawn 1.1 times larger at the anchor origin.
                pcCurRoleGO.layer = 9;
                for (int i = 0; i <pcCurRoleGO.transform.childCount; i++)
                {
                    pcCurRoleGO.transform.GetChild(i).gameObject.layer = 9;
                }
                pcCurRoleGO.transform.localPosition = new Vector3(0, 0, 0);
                pcCurRoleGO.transform.localScale = Vector3.one * 1.1f;
            }
            pcCurRoleGO.transform.localRotation = Quaternion.Euler(Vector3.zero);
            pcGameRoleAnimator = pcCurRoleGO.transform.GetComponent<Animator>();
            // The root must carry an Animator, or this throws before the collider step.
            pcGameRoleAnimator.SetTrigger("IsSit");

            //玩家添加点击响应
            if (pcCurRoleGO.GetComponent<BoxCollider>() == null)
            {
                BoxCollider box = pcCurRoleGO.AddComponent<BoxCollider>();
                box.center = new Vector3(0, 4.9f, 0.48f);
                box.size = new Vector3(1.5f, 3, 1f);
            }
        }

        /// <summary>
        /// 自己
        /// </summary>
        public Common.Logic.Common_User SelfGameUser
        {
            get
            {
                return Common.Logic.Common_MainLogic.SelfUser;
            }
        }
        public DDZ_GameRoom CurGameRoom
        {
            get
            {
                // A direct cast, so a current room of another type throws instead of giving null.
                return (DDZ_GameRoom)Common.Logic.Common_MainLogic.CurGameRoom;
            }
        }
        /// <summary>
        /// 自己当前游戏位置
        /// </summary>
        public DDZ_GameSeat SelfGameSeat
        {
            get
            {
                if (CurGameRoom != null && SelfGameUser != null)
                {
                    return CurGameRoom.GetGameSeatByID(SelfGameUser.CurPosInfo.un32GameSeatID);
                }
                return null;
            }
        }

        private void CheckAddGameEventListener()
        {
            if (m_bIfListenerAdd) { return; }

            //添加游戏事件
            Common.Logic.Common_GameEvent.AddListener((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_SetToggleChange, OnGameEvent_SetToggleChange);//设置界面的开关事件

            // Both events lead to a full refresh of all four seats.
            Common.Logic.Common_GameEvent.AddListener(400003, OnGameEvent_GameRoomDetainInfo);//桌子被解散
            Common.Logic.Common_GameEvent.AddListener(400010, OnGameEvent_GameRoomDetainInfo);//重新加载游戏中

            // The event's payload is the seat id to refresh.
            Common.Logic.Common_GameEvent.AddListener(400006, OnGameEvent_room_seat_change_ntf);//座位更换玩家监听
            
            m_bIfListenerAdd = true;
        }
        private void CheckRemoveGameEventListener()
        {
            if (!m_bIfListenerAdd) { return; }

            //移除游戏事件
            Common.Logic.Common_GameEvent.RemoveListener((int)GamePlaza.Logic.EGamePlazaEvent.eGamePlazaEvent_SetToggleChange, OnGameEvent_SetToggleChange);//设置界面的开关事件

            Common.Logic.Common_GameEvent.RemoveListener(400003, OnGameEvent_GameRoomDetainInfo);//桌子被解散
            Common.Logic.Common_GameEvent.RemoveListener(400010, OnGameEvent_GameRoomDetainInfo);//重新加载游戏中
            Common.Logic.Common_GameEvent.RemoveListener(400006, OnGameEvent_room_seat_change_ntf);//座位更换玩家监听

            m_bIfListenerAdd = false;
        }

        /// <summary>
        /// 监听设置界面的开关事件
        /// </summary>
        /// <param name="cEvent"></param>
        void OnGameEvent_SetToggleChange(Common.Logic.CGameEventDataBase cEvent)
        {
            Common.Logic.CGameEventData<Dictionary<string, bool>> m_Event = (Common.Logic.CGameEventData<Dictionary<string, bool>>)cEvent;
            // Reacts whenever the key is present, whatever its value; the new setting itself is
            // read from PlayerPrefs inside the refresh and camera methods.
            if (m_Event.value.ContainsKey("HeadToggle")) {
                for (uint i = 0; i < 4; i++) {
                    RefreshGameSeatChairAndGameRole(i + 1);
                }
                initCamera();
            }        
        }

        void OnGameEvent_GameRoomDetainInfo(Common.Logic.CGameEventDataBase cEvent)
        {
            for (uint un32SeatIndex = 0; un32SeatIndex < 4; un32SeatIndex++)
            {
                RefreshGameSeatChairAndGameRole(un32SeatIndex + 1);
            }
        }

        void OnGameEvent_room_seat_change_ntf(Common.Logic.CGameEventDataBase cEvent)
        {
            // The payload must be a CGameEventData<uint>, or the cast throws.
            Common.Logic.CGameEventData<uint> m_Event = (Common.Logic.CGameEventData<uint>)cEvent;
            RefreshGameSeatChairAndGameRole(m_Event.value);
        }

    }
}
