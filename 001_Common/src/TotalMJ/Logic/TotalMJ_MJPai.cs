/*
 * Keeps a pool of 3D mahjong tile objects and dresses them for display. InitCacheMJList must run
 * first: it creates 146 tile instances under a holder parked far along z, queues them as free, and
 * fills static sprite tables keyed by card ID and by name. Create3DMJPai takes a tile info, reuses
 * the tile already bound to it or pops a free one, swaps in the face model when the card ID
 * changes, and links the info and the tile both ways. PushAFreeMJPai and ResetCachedMJPaiList send
 * tiles back to the holder and the queue. The instance methods show the ting flag, the count
 * badge, the MongBan overlay and the BiaoJi marker, mostly through child objects looked up by
 * name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Common.Logic;
using DG.Tweening;

namespace TotalMJ.Logic
{
    public class TotalMJ_MJPai : MonoBehaviour
    {
        /// <summary>
        /// Loaded on first need by CheckShowTingPaiFlag and shared by all tiles, while each tile
        /// instantiates its own copy.
        /// </summary>
        private static GameObject pcTingPaiFlagPrefab = null;

        private static Shader pcStandardShader;

        /// <summary>
        /// Parent for idle tiles. InitCacheMJList places it at z = 100000, so a tile returned to it
        /// at local zero sits far from the table.
        /// </summary>
        private static GameObject s_pcBeyandGO = null;

        /// <summary>
        /// Holds every pooled tile, busy or free. ResetCachedMJPaiList walks it to rebuild the free
        /// queue, and InitCacheMJList builds the pool only while it is null.
        /// </summary>
        private static List<TotalMJ_MJPai> s_pcCachedMJList = null;

        /// <summary>
        /// Tiles available to PopAFreeMJPai. A tile leaves when handed out and rejoins through
        /// PushAFreeMJPai or ResetCachedMJPaiList.
        /// </summary>
        private static Queue<TotalMJ_MJPai> s_pcFreeMJQueue = null;

        /// <summary>
        /// Face sprite per card ID, filled for IDs 11–19, 21–29, 31–39, 41–43 and 51–54 by
        /// InitCacheMJList.
        /// </summary>
        public static Dictionary<byte, Sprite> s_pcMJSpriteDic = null;

        /// <summary>
        /// Keys NewEat, JiLinLaiZi and Num_1, which the seat-aware ShowMJLaiZiPiZiPaiInfo indexes
        /// by name.
        /// </summary>
        private static Dictionary<string, Sprite> s_pcLaiZiSpriteDic = null;

        /// <summary>
        /// Count-badge sprites keyed NewNum_2 to NewNum_4, read by the seat-aware ShowDisableMJNum.
        /// </summary>
        private static Dictionary<string, Sprite> s_pcNumSpriteDic = null;

        /// <summary>
        /// The tile's own root object, set at pool creation; BeiMianMeshRender, BoundsSize and the
        /// pool methods work from it.
        /// </summary>
        private GameObject m_pcMJPaiGO = null;

        private int m_n32HashCode = 0;

        private MeshRenderer m_pcBeiMianMeshRender = null;

        /// <summary>
        /// The info this tile currently shows. Create3DMJPai sets it and also points the info's
        /// pcMJPaiGO back at this tile; the pool methods clear it.
        /// </summary>
        private MJInfo_TotalMJ m_pcMJInfo = null;

        /// <summary>
        /// This tile's own copy of the flag prefab, named "pcTingPaiFlagPrefab" so that a Find on
        /// this transform can locate it. It is created lazily.
        /// </summary>
        private GameObject m_pcTingPaiFlagGO = null;

        private Transform m_pcMJShadow = null;

        /// <summary>
        /// The BiaoJi child, which carries both the count badge and the marker sprite. Its
        /// material's _MainTex is swapped for each use.
        /// </summary>
        private Transform m_pcMJBiaoJi = null;

        private Material[] m_pcMJMaterials = null;

        private Material m_pcMJBiaoJiMaterial = null;

        /// <summary>
        /// Card ID of the face model currently under the MJ child. A value of 0 makes Create3DMJPai
        /// load a face for any non-zero ID it is given.
        /// </summary>
        private byte bCurCardID = 0;

        private float m_fScale;

        /// <summary>
        /// Scratch vector reused for every position, rotation and scale in the seat-aware marker
        /// placement.
        /// </summary>
        private Vector3 m_pcTempVector3;


        #region FC
        /// <summary>
        /// Builds the pool and the sprite tables once. Later calls do nothing while
        /// s_pcCachedMJList is non-null, and the method returns 0 on every path.
        /// </summary>
        public static int InitCacheMJList()
        {
            if (TotalMJ_MJPai.s_pcCachedMJList == null)
            {
                Vector3 MJ_Init_Pos = Vector3.zero;
                MJ_Init_Pos.z = 100000;
                TotalMJ_MJPai.s_pcBeyandGO = new GameObject();
                TotalMJ_MJPai.s_pcBeyandGO.name = "BeyandGO";
                TotalMJ_MJPai.s_pcBeyandGO.transform.SetParent(null);
                TotalMJ_MJPai.s_pcBeyandGO.transform.position = MJ_Init_Pos;

                TotalMJ_MJPai.s_pcCachedMJList = new List<TotalMJ_MJPai>();
                TotalMJ_MJPai.s_pcFreeMJQueue = new Queue<TotalMJ_MJPai>();

                // Each tile is a copy of the Test_Majiang model with this component added,
                // parented to the holder at local zero, with its Quad and BiaoJi children cached.
                // Reading Renderer.material gives each tile its own BiaoJi material copy, so
                // changing one badge texture leaves the other tiles unchanged.
                GameObject pcModel = Framework.Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "Test_Majiang") as GameObject;
                for (int i = 0; i < 146; i++)
                {
                    GameObject pcGO = GameObject.Instantiate(pcModel);
                    TotalMJ_MJPai pcMJPai = pcGO.AddComponent<TotalMJ_MJPai>();
                    pcMJPai.CurCardID = 0;
                    pcMJPai.m_pcMJInfo = null;
                    pcMJPai.m_pcMJPaiGO = pcGO;
                    pcMJPai.transform.SetParent(TotalMJ_MJPai.s_pcBeyandGO.transform);
                    pcMJPai.transform.localPosition = Vector3.zero;
                    pcMJPai.MJShadow = pcGO.transform.Find("Quad");
                    pcMJPai.MJBiaoJi = pcGO.transform.Find("BiaoJi");
                    pcMJPai.MJBiaoJiMaterial = pcMJPai.MJBiaoJi.GetComponent<MeshRenderer>().material;
                    TotalMJ_MJPai.s_pcCachedMJList.Add(pcMJPai);
                    TotalMJ_MJPai.s_pcFreeMJQueue.Enqueue(pcMJPai);
                }

                s_pcMJSpriteDic = new Dictionary<byte, Sprite>();
                s_pcNumSpriteDic = new Dictionary<string, Sprite>();
                System.Text.StringBuilder pcTextBuilder = new System.Text.StringBuilder();
                // Sprites from Resources "mj_dif" are picked by fixed array position, so at least
                // 34 sprites must load in the order this mapping expects.
                Sprite[] tmp = Resources.LoadAll<Sprite>("mj_dif");
                for (byte MJPaiType = 1; MJPaiType <= 3; MJPaiType++)
                {
                    pcTextBuilder.Remove(0, pcTextBuilder.Length);
                    for(byte MJSizeID = 1; MJSizeID <= 9; MJSizeID++)
                    {
                        // MJID joins type and size: type 2 with size 5 gives 25. Type 1 starts at
                        // index 9, type 2 at 18 and type 3 at 0. So ID 25 takes tmp[18 + 5 - 1] =
                        // tmp[22], and ID 31 takes tmp[0].
                        byte MJID = (byte)(MJPaiType * 10 + MJSizeID);
                        int nIndex = 0;
                        if(MJPaiType == 1)
                        {
                            nIndex = 9;
                        }
                        else if(MJPaiType == 2)
                        {
                            nIndex = 18;
                        }
                        s_pcMJSpriteDic[MJID] = tmp[nIndex + MJSizeID - 1];
                    }
                }
                for (byte MJZiID = 1; MJZiID <= 3; MJZiID++)
                {
                    // IDs 41–43 take tmp[31] to tmp[33].
                    byte MJID = (byte)(MJZiID + 40);
                    s_pcMJSpriteDic[MJID] = tmp[30 + MJZiID];
                }
                for (byte MJHuaID = 1; MJHuaID <= 4; MJHuaID++)
                {
                    // IDs 51–54 take tmp[27] to tmp[30].
                    byte MJID = (byte)(MJHuaID + 50);
                    s_pcMJSpriteDic[MJID] = tmp[26 + MJHuaID];
                }


                s_pcLaiZiSpriteDic = new Dictionary<string, Sprite>();
                Sprite sprite = Framework.Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", "NewEat");
                s_pcLaiZiSpriteDic.Add("NewEat", sprite);
                sprite = Framework.Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", "JiLinLaiZi");
                s_pcLaiZiSpriteDic.Add("JiLinLaiZi", sprite);
                sprite = Framework.Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", "Num_1");
                s_pcLaiZiSpriteDic.Add("Num_1", sprite);
                // Only counts 2 to 4 go into the number table; Num_1 was stored in the LaiZi table
                // above under a different name.
                for (byte i = 2; i <= 4; i++)
                {
                    pcTextBuilder.Remove(0, pcTextBuilder.Length);
                    pcTextBuilder.Append("NewNum_");
                    pcTextBuilder.Append(i.ToString());
                    string SpriteName = pcTextBuilder.ToString();
                    sprite = Framework.Framework_GameModelMgr.Instance.LoadSprite("TotalMJ", SpriteName);
                    s_pcNumSpriteDic[SpriteName] = sprite;
                }
            }
            return 0;
        }
        #endregion

        #region GetProperty
        public Material MJBiaoJiMaterial
        {
            get { return this.m_pcMJBiaoJiMaterial; }
            set { this.m_pcMJBiaoJiMaterial = value; }
        }

        public Transform MJBiaoJi
        {
            get { return this.m_pcMJBiaoJi; }
            set { this.m_pcMJBiaoJi = value; }
        }

        public Transform MJShadow
        {
            get { return this.m_pcMJShadow;}
            set { this.m_pcMJShadow = value; }
        }

        /// <summary>
        /// Allocates an empty four-slot array on first read, so the getter returns null only if
        /// null was assigned through the setter.
        /// </summary>
        public Material[] MJMaterials
        {
            get
            {
                if (this.m_pcMJMaterials == null)
                {
                    this.m_pcMJMaterials = new Material[4];
                }
                return this.m_pcMJMaterials;
            }
            set { this.m_pcMJMaterials = value; }
        }
        #endregion

        #region Interface
        /// <summary>
        /// Drops the tile list and all three sprite tables so InitCacheMJList will rebuild them.
        /// The free queue, the holder and the existing tile objects are not touched here. Always
        /// returns 0.
        /// </summary>
        public static int DeleteAll()
        {
            TotalMJ_MJPai.s_pcCachedMJList = null;
            s_pcMJSpriteDic = null;
            s_pcLaiZiSpriteDic = null;
            s_pcNumSpriteDic = null;
            return 0;
        }

        /// <summary>
        /// Clearing only the list is enough for the next InitCacheMJList call to rebuild the whole
        /// pool and all the tables.
        /// </summary>
        public static void UninitlizaCachekdMJPai()
        {
            TotalMJ_MJPai.s_pcCachedMJList = null;
        }

        /// <summary>
        /// Recalls every pooled tile at once. It empties the queue, then for each tile clears the
        /// card ID, reparents it to the holder at local zero, hides BiaoJi, clears its info's
        /// IfCouldTingPai, unlinks the info and queues the tile again. It relies on InitCacheMJList
        /// having created the list, queue and holder.
        /// </summary>
        public static void ResetCachedMJPaiList()
        {
            TotalMJ_MJPai.s_pcFreeMJQueue.Clear();
            for (int i = 0; i < TotalMJ_MJPai.s_pcCachedMJList.Count; i++)
            {
                TotalMJ_MJPai pcTempMJPai = TotalMJ_MJPai.s_pcCachedMJList[i];
                pcTempMJPai.CurCardID = 0;
                pcTempMJPai.transform.SetParent(TotalMJ_MJPai.s_pcBeyandGO.transform);
                pcTempMJPai.transform.localPosition = Vector3.zero;
                pcTempMJPai.MJBiaoJi.gameObject.SetActive(false);
                if(pcTempMJPai.MJPaiInfo != null)
                {
                    pcTempMJPai.MJPaiInfo.IfCouldTingPai = false;
                }
                pcTempMJPai.MJPaiInfo = null;
                TotalMJ_MJPai.s_pcFreeMJQueue.Enqueue(pcTempMJPai);
            }
        }

        /// <summary>
        /// Hands out the oldest free tile with its card ID and info cleared, after stopping its
        /// tweens through Common_ITweenMgr.Clean.
        /// </summary>
        private static TotalMJ_MJPai PopAFreeMJPai()
        {
            TotalMJ_MJPai pcMJPai = null;
            if (TotalMJ_MJPai.s_pcFreeMJQueue != null && 0 < TotalMJ_MJPai.s_pcFreeMJQueue.Count)
            {
                pcMJPai = TotalMJ_MJPai.s_pcFreeMJQueue.Dequeue();
                pcMJPai.CurCardID = 0;
                pcMJPai.m_pcMJInfo = null;
            }
            Common_ITweenMgr.Clean(pcMJPai.gameObject);
            return pcMJPai;
        }

        /// <summary>
        /// Parks the tile under the holder at local zero, clears its info and queues it. Resetting
        /// CurCardID to 0 means the next Create3DMJPai on this tile loads a fresh face even for the
        /// same card. There is no check for a tile already in the queue, so pushing a tile twice
        /// queues it twice.
        /// </summary>
        public static void PushAFreeMJPai(TotalMJ_MJPai pcMJPai)
        {
            pcMJPai.m_pcMJPaiGO.transform.SetParent(s_pcBeyandGO.transform);
            pcMJPai.CurCardID = 0;
            pcMJPai.m_pcMJInfo = null;
            pcMJPai.m_pcMJPaiGO.transform.localPosition = Vector3.zero;
            if(TotalMJ_MJPai.s_pcFreeMJQueue != null)
            {
                TotalMJ_MJPai.s_pcFreeMJQueue.Enqueue(pcMJPai);
            }
            
        }

        /// <summary>
        /// Returns null for a null info. A tile already linked through pcMJPaiGO is reused;
        /// otherwise one is popped from the pool. In either case the info and the tile end up
        /// linked both ways, the MJ child is shown, and the Quad and MongBan children are hidden.
        /// </summary>
        public static TotalMJ_MJPai Create3DMJPai(MJInfo_TotalMJ pcMJInfo,string MJType)
        {
            TotalMJ_MJPai pcMJPai = null;
            if(pcMJInfo == null)
            {
                return null;
            }
            if(null != pcMJInfo.pcMJPaiGO)
            {
                pcMJPai = pcMJInfo.pcMJPaiGO.GetComponent<TotalMJ_MJPai>();
            }
            
            if (pcMJPai == null)
            {
                pcMJPai = TotalMJ_MJPai.PopAFreeMJPai();
            }
            // The face model is swapped only when the real ID is non-zero and differs from the one
            // loaded. For example, a tile showing 25 asked for 25 keeps its model. Asked for 0, it
            // also keeps its model, though CurCardID then becomes 0.
            if (pcMJInfo.bRealCardID != 0 && pcMJInfo.bRealCardID != pcMJPai.CurCardID)
            {
                GameObject pcModel = (Framework.Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "mj_" + pcMJInfo.bRealCardID.ToString()) as GameObject);
                // The new face copies the old MJ child's rotation and is created before the old
                // one is destroyed. Moving it to sibling index 0 and naming it MJ lets later
                // Find("MJ") calls reach it ahead of the old child, which Object.Destroy removes
                // only at the end of the frame.
                GameObject pcGO = GameObject.Instantiate(pcModel, Vector3.zero, pcMJPai.transform.Find("MJ").rotation, pcMJPai.transform);
                if (pcMJPai.transform.Find("MJ") != null)
                {
                    GameObject.Destroy(pcMJPai.transform.Find("MJ").gameObject);
                }                
                pcGO.transform.SetSiblingIndex(0);
                Vector3 MJSzie;
                MJSzie.x = 1;
                // The face is scaled to 0.85 along y and kept at 1 on the other axes, relative to
                // the tile.
                MJSzie.y = 0.85f;
                MJSzie.z = 1;
                pcGO.transform.localScale = MJSzie;
                pcGO.transform.localPosition = Vector3.zero;                
                pcGO.name = "MJ";
                
                // Only the "EnableMJSelf" type moves the new face to layer 5; all other types
                // leave the layer the instantiated model came with.
                if ("EnableMJSelf" == MJType)
                {
                    pcGO.layer = 5;
                }
            }
            pcMJPai.CurCardID = (byte)pcMJInfo.bRealCardID;
            pcMJPai.m_pcMJInfo = pcMJInfo;
            pcMJInfo.pcMJPaiGO = pcMJPai.gameObject;
            pcMJInfo.pcMJPaiGO.transform.Find("MJ").gameObject.SetActive(true);
            pcMJInfo.pcMJPaiGO.transform.Find("Quad").gameObject.SetActive(false);
            pcMJInfo.pcMJPaiGO.transform.Find("MongBan").gameObject.SetActive(false);

            return pcMJPai;
        }
        #endregion

        #region MonoBehavior
        void Awake()
        {
            m_pcTingPaiFlagGO = null;
            // Every tile starts at scale 1.3; setting MJScale later replaces it.
            this.transform.localScale = Vector3.one * 1.3f;
            m_pcBeiMianMeshRender = null;
            m_pcTempVector3 = Vector3.zero;
        }

        // Use this for initialization
        void Start()
        {
            this.CheckDisable();

            // Called with no seat; it returns at once while no info is bound.
            this.CheckShowTingPaiFlag(null);
        }

        // Update is called once per frame
        void Update()
        {
            
        }
        #endregion

        #region Property
        public MeshRenderer BeiMianMeshRender
        {
            get
            {
                if (null == m_pcBeiMianMeshRender)
                {
                    // Looked up under "beimian" on first read and cached, so m_pcMJPaiGO must
                    // already be set by the pool.
                    m_pcBeiMianMeshRender = m_pcMJPaiGO.transform.Find("beimian").GetComponent<MeshRenderer>();
                }
                return m_pcBeiMianMeshRender;
            }    
        }            

        public float MJScale
        {
            get { return this.m_fScale; }
            set
            {
                this.m_fScale = value;
                // Scales the tile uniformly; for example, 1.1 gives a localScale of (1.1, 1.1,
                // 1.1) and replaces Awake's 1.3.
                this.transform.localScale = Vector3.one * m_fScale;
            }
        }

        public MJInfo_TotalMJ MJPaiInfo
        {
            get { return m_pcMJInfo; }
            set { m_pcMJInfo = value; }
        }

        public Vector3 BoundsSize
        {
            get
            {
                // Read fresh each time from the root renderer's world-space bounds, so the result
                // follows the tile's current scale and rotation.
                MeshRenderer pcMeshRenderer = m_pcMJPaiGO.GetComponent<MeshRenderer>();
                return pcMeshRenderer.bounds.size;
            }
        }
        #endregion

        #region Function
        private void JumpTo(Vector3 sTarPos)
        {
            this.transform.position = sTarPos;
            // Jumps instantly, then stops any tweens on the tile so none of them moves it away
            // again.
            Common_ITweenMgr.Clean(this.gameObject);
        }

        /// <summary>
        /// 投出的牌停牌标志
        /// </summary>
        /// <param name="pcGameSeat"></param>
        public void CheckShowTingPaiFlag(TotalMJ_GameSeat pcGameSeat)
        {
            // A tile with no info bound gets no flag handling at all.
            if(m_pcMJInfo == null)
            {
                return;
            }
            // The flag is found by its instance name, so this is null until this tile has made its
            // flag. On the self user's seat in any state other than waiting for that user's
            // operation, the flag is only hidden and the method ends.
            Transform PcTempTransform = this.transform.Find("pcTingPaiFlagPrefab");
            ///是自己，听牌，不是最后的牌，取消听牌标志
            if (pcGameSeat != null && pcGameSeat.GameUser != null && pcGameSeat.GameUser.GameUserID == Common_MainLogic.SelfUser.GameUserID &&
                pcGameSeat.GameSeatState != EGameSeatState_TotalMJ.eGameSeatState_WaitingForGameUserOperation)
            {
                if (null != PcTempTransform)
                {
                    m_pcTingPaiFlagGO.gameObject.SetActive(false);
                }
                return;
            }

            //可以听牌
            if (m_pcMJInfo.IfCouldTingPai && !pcGameSeat.IfTingPai && !pcGameSeat.IfHuPai)
            {
                // The flag is shown only when the info can ting and the seat has neither ting nor
                // hu. Even then, play way 3 with bIfYaoJiTiYong set suppresses it for card 31.
                if((TotalMJ_MainLogic.Instance.CurGameRoom != null) 
                    && TotalMJ_MainLogic.Instance.CurGameRoom.GameKindRule.n32GamePlayWayID == 3
                    && TotalMJ_MainLogic.Instance.CurGameRoom.GameKindRule.bIfYaoJiTiYong
                    && m_pcMJInfo.bRealCardID == 31)
                {
                    return;
                }

                Vector3 TempVector3 = Vector3.zero;            
                if (null != PcTempTransform)
                {                    
                    m_pcTingPaiFlagGO.transform.localRotation = Quaternion.Euler(90, 0, 0);
                    m_pcTingPaiFlagGO.transform.localScale = Vector3.one;
                    TempVector3.x = 0.0f;
                    TempVector3.y = 1.0f;
                    m_pcTingPaiFlagGO.transform.localPosition = TempVector3;
                    m_pcTingPaiFlagGO.gameObject.SetActive(true);
                }
                // The flag instance is created once per tile from the shared prefab, which is
                // itself loaded on first use. It is then only reparented, posed and shown.
                if (null == m_pcTingPaiFlagGO)
                {
                    if (null == pcTingPaiFlagPrefab)
                    {
                        pcTingPaiFlagPrefab = Framework.Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "TotalMJ_OutTips(New)") as GameObject;
                    }

                    m_pcTingPaiFlagGO = GameObject.Instantiate(pcTingPaiFlagPrefab);
                    m_pcTingPaiFlagGO.transform.SetParent(this.transform);
                    m_pcTingPaiFlagGO.name = "pcTingPaiFlagPrefab";                                      
                }
                // Rotated 90 degrees about x and placed one unit up along local y, at unit scale.
                m_pcTingPaiFlagGO.transform.localRotation = Quaternion.Euler(90, 0, 0);
                m_pcTingPaiFlagGO.transform.localScale = Vector3.one;
                TempVector3.x = 0.0f;
                TempVector3.y = 1.0f;
                m_pcTingPaiFlagGO.transform.localPosition = TempVector3;
                m_pcTingPaiFlagGO.gameObject.SetActive(true);
            }
            else
            {
                ///听牌闪烁
                TotalMJ_MJPai pcTempMJPai = this.transform.GetComponent<TotalMJ_MJPai>();
                // The self user who has not pressed the ting button gets the MongBan overlay
                // through the "Ting" marker. Other seats not in hu have it hidden. In both cases
                // the flag, once made, has its DOTween tweens killed and is hidden.
                if (!pcGameSeat.IfOnClickTingBtn && pcGameSeat.GameUser.GameUserID == Common_MainLogic.SelfUser.GameUserID)
                {
                    pcTempMJPai.ShowMJLaiZiPiZiPaiInfo(true, pcTempMJPai, "Ting");
                }
                else if(!pcGameSeat.IfHuPai)
                {
                    pcTempMJPai.ShowMJLaiZiPiZiPaiInfo(false, pcTempMJPai, null);
                }
                //听牌特效清除
                if (null != m_pcTingPaiFlagGO)
                {
                    m_pcTingPaiFlagGO.transform.DOKill();
                    m_pcTingPaiFlagGO.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Counts up to 4 send this tile back to the pool and to the holder at local zero; larger
        /// counts leave it untouched.
        /// </summary>
        public void ShowDisableMJNum(TotalMJ_MJPai TempMJPai, uint MJNum)
        {
            //大于4不显示底牌
            if (MJNum <= 4)
            {
                PushAFreeMJPai(this);
                m_pcMJPaiGO.transform.SetParent(s_pcBeyandGO.transform);
                m_pcMJPaiGO.transform.localPosition = Vector3.zero;
            }
        }

        /// <summary>
        /// Puts a count badge on TempMJPai's BiaoJi. Counts above 4 return early, and the local
        /// seat ID picks one of four fixed placements; any other seat keeps the badge's current
        /// placement. For example, seat 2 with count 3 uses NewNum_3 at (0, 0, 0.37), rotated
        /// (-140, 90, 0), at scale (0.3125, 0.2, 0).
        /// </summary>
        public void ShowDisableMJNum(uint un32LocalGameSeatID, TotalMJ_MJPai TempMJPai, uint MJNum)
        {
            Vector3 TempVector3 = Vector3.zero;
            if (MJNum > 4)
            {
                return;
            }

            string SpriteName = "NewNum_" + MJNum;
            // The table only holds keys for 2 to 4, so "NewNum_0" and "NewNum_1" set no texture.
            Sprite pcSprite;
            if (s_pcNumSpriteDic.TryGetValue(SpriteName, out pcSprite))
            {
                TempMJPai.MJBiaoJiMaterial.SetTexture("_MainTex", pcSprite.texture);
            }
            // The seats share one scale and one x tilt: 220 for seat 4 is the same angle as -140.
            // They differ in position and in y rotation (180, 90, 0 and -90).
            switch (un32LocalGameSeatID)
            {
                case 1:
                    {
                        TempVector3.x = 0.0f;
                        TempVector3.y = -0.2f;
                        TempVector3.z = 0.18f;
                        TempMJPai.MJBiaoJi.localPosition = TempVector3;
                        TempVector3.x = -140;
                        TempVector3.y = 180;
                        TempVector3.z = 0;
                        TempMJPai.MJBiaoJi.localRotation = Quaternion.Euler(TempVector3);
                        TempVector3.x = 0.3125f;
                        TempVector3.y = 0.2f;
                        TempVector3.z = 0;
                        TempMJPai.MJBiaoJi.localScale = TempVector3;
                    }
                    break;
                case 2:
                    {
                        TempVector3.x = 0.0f;
                        TempVector3.y = 0.0f;
                        TempVector3.z = 0.37f;
                        TempMJPai.MJBiaoJi.localPosition = TempVector3;
                        TempVector3.x = -140;
                        TempVector3.y = 90;
                        TempVector3.z = 0;
                        TempMJPai.MJBiaoJi.localRotation = Quaternion.Euler(TempVector3);
                        TempVector3.x = 0.3125f;
                        TempVector3.y = 0.2f;
                        TempVector3.z = 0;
                        TempMJPai.MJBiaoJi.localScale = TempVector3;
                    }
                    break;
                case 3:
                    {
                        TempVector3.x = 0.0f;
                        TempVector3.y = -0.2f;
                        TempVector3.z = -0.2f;
                        TempMJPai.MJBiaoJi.localPosition = TempVector3;
                        TempVector3.x = -140;
                        TempVector3.y = 0;
                        TempVector3.z = 0;
                        TempMJPai.MJBiaoJi.localRotation = Quaternion.Euler(TempVector3);
                        TempVector3.x = 0.3125f;
                        TempVector3.y = 0.2f;
                        TempVector3.z = 0;
                        TempMJPai.MJBiaoJi.localScale = TempVector3;
                    }
                    break;
                case 4:
                    {
                        TempVector3.x = 0.0f;
                        TempVector3.y = 0.0f;
                        TempVector3.z = 0.3f;
                        TempMJPai.MJBiaoJi.localPosition = TempVector3;
                        TempVector3.x = 220;
                        TempVector3.y = -90;
                        TempVector3.z = 0;
                        TempMJPai.MJBiaoJi.localRotation = Quaternion.Euler(TempVector3);
                        TempVector3.x = 0.3125f;
                        TempVector3.y = 0.2f;
                        TempVector3.z = 0;
                        TempMJPai.MJBiaoJi.localScale = TempVector3;
                    }
                    break;
                default:
                    break;
            }
            TempMJPai.MJBiaoJi.gameObject.SetActive(true);
            // A count of 0 or 1 ends with the badge hidden, after its placement has been
            // set.
            if (MJNum <= 1)
            {
                TempMJPai.MJBiaoJi.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// 癞子标记
        /// </summary>
        public void ShowMJLaiZiPiZiPaiInfo(bool IfShow, TotalMJ_MJPai TempMJPai, string MJPaiInfo = null)
        {
            if (TempMJPai == null)
            {
                return;
            }
            TempMJPai.transform.Find("MongBan").gameObject.SetActive(IfShow);
            TempMJPai.transform.Find("MongBan").gameObject.layer = 1;
            if ("Ting" == MJPaiInfo)
            {
                TempMJPai.transform.Find("MongBan").gameObject.layer = 5;
            }
        }

        /// <summary>
        /// Shows or hides TempMJPai's BiaoJi marker. When showing, JiLinLaiZi gets one fixed
        /// placement on layer 5 whatever the seat. Every other name is placed per seat, with the
        /// same values as the count badge.
        /// </summary>
        public void ShowMJLaiZiPiZiPaiInfo(uint un32LocalGameSeatID, bool IfShow, TotalMJ_MJPai TempMJPai, string MJPaiInfo)
        {
            if (TempMJPai == null)
            {
                return;
            }
            //设置显示
            if(IfShow)
            {                
                string SpriteName = MJPaiInfo;
                // MJPaiInfo must be NewEat, JiLinLaiZi or Num_1, because the dictionary indexer
                // throws for any other name; a null stored sprite returns without changing the
                // marker.
                Sprite pcSprite = s_pcLaiZiSpriteDic[SpriteName];
                if (pcSprite == null)
                {
                    return;
                }
                TempMJPai.MJBiaoJiMaterial.SetTexture("_MainTex", pcSprite.texture);
                if(MJPaiInfo.Equals("JiLinLaiZi"))
                {
                    TempMJPai.MJBiaoJi.gameObject.layer = 5;
                    m_pcTempVector3.x = 0.06f;
                    m_pcTempVector3.y = -0.11f;
                    m_pcTempVector3.z = 0.1f;
                    TempMJPai.MJBiaoJi.localPosition = m_pcTempVector3;
                    m_pcTempVector3.x = 90;
                    m_pcTempVector3.y = 0;
                    m_pcTempVector3.z = -90;
                    TempMJPai.MJBiaoJi.localRotation = Quaternion.Euler(m_pcTempVector3);
                    m_pcTempVector3.x = 0.28f;
                    m_pcTempVector3.y = 0.18f;
                    m_pcTempVector3.z = 0.2f;
                    TempMJPai.MJBiaoJi.localScale = m_pcTempVector3;
                }
                else
                {
                    switch (un32LocalGameSeatID)
                    {
                        case 1:
                            {
                                m_pcTempVector3.x = 0.0f;
                                m_pcTempVector3.y = -0.2f;
                                m_pcTempVector3.z = 0.18f;
                                TempMJPai.MJBiaoJi.localPosition = m_pcTempVector3;
                                m_pcTempVector3.x = -140;
                                m_pcTempVector3.y = 180;
                                m_pcTempVector3.z = 0;
                                TempMJPai.MJBiaoJi.localRotation = Quaternion.Euler(m_pcTempVector3);
                                m_pcTempVector3.x = 0.3125f;
                                m_pcTempVector3.y = 0.2f;
                                m_pcTempVector3.z = 0;
                                TempMJPai.MJBiaoJi.localScale = m_pcTempVector3;
                            }
                            break;
                        case 2:
                            {
                                m_pcTempVector3.x = 0.0f;
                                m_pcTempVector3.y = 0.0f;
                                m_pcTempVector3.z = 0.37f;
                                TempMJPai.MJBiaoJi.localPosition = m_pcTempVector3;
                                m_pcTempVector3.x = -140;
                                m_pcTempVector3.y = 90;
                                m_pcTempVector3.z = 0;
                                TempMJPai.MJBiaoJi.localRotation = Quaternion.Euler(m_pcTempVector3);
                                m_pcTempVector3.x = 0.3125f;
                                m_pcTempVector3.y = 0.2f;
                                m_pcTempVector3.z = 0;
                                TempMJPai.MJBiaoJi.localScale = m_pcTempVector3;
                            }
                            break;
                        case 3:
                            {
                                m_pcTempVector3.x = 0.0f;
                                m_pcTempVector3.y = -0.2f;
                                m_pcTempVector3.z = -0.2f;
                                TempMJPai.MJBiaoJi.localPosition = m_pcTempVector3;
                                m_pcTempVector3.x = -140;
                                m_pcTempVector3.y = 0;
                                m_pcTempVector3.z = 0;
                                TempMJPai.MJBiaoJi.localRotation = Quaternion.Euler(m_pcTempVector3);
                                m_pcTempVector3.x = 0.3125f;
                                m_pcTempVector3.y = 0.2f;
                                m_pcTempVector3.z = 0;
                                TempMJPai.MJBiaoJi.localScale = m_pcTempVector3;
                            }
                            break;
                        case 4:
                            {
                                m_pcTempVector3.x = 0.0f;
                                m_pcTempVector3.y = 0.0f;
                                m_pcTempVector3.z = 0.3f;
                                TempMJPai.MJBiaoJi.localPosition = m_pcTempVector3;
                                m_pcTempVector3.x = 220;
                                m_pcTempVector3.y = -90;
                                m_pcTempVector3.z = 0;
                                TempMJPai.MJBiaoJi.localRotation = Quaternion.Euler(m_pcTempVector3);
                                m_pcTempVector3.x = 0.3125f;
                                m_pcTempVector3.y = 0.2f;
                                m_pcTempVector3.z = 0;
                                TempMJPai.MJBiaoJi.localScale = m_pcTempVector3;
                            }
                            break;
                        default:
                            break;
                    }

                }
                
                TempMJPai.MJBiaoJi.gameObject.SetActive(true);
                return;
            }
            // Hiding keeps the marker's texture and placement, and the next show overwrites them.
            TempMJPai.MJBiaoJi.gameObject.SetActive(false);            
        }

        public void CheckDisable()
        {
        }

        public void CheckDifferentMJPai()
        {
        }
        #endregion

        #region Delegate && Event && Listener
        void OnDestroy()
        {
        }
        #endregion

        #region Value Property
        public byte CurCardID
        {
            // Create3DMJPai compares against this value to decide whether to load a new face
            // model.
            get { return bCurCardID; }
            set { bCurCardID = value; }
        }
        #endregion
    }
}
