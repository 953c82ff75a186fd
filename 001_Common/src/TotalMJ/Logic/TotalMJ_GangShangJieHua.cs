/*
 * Shows up to two tiles from the current room's GangShangJieHuaMJList in the slots Majiang_1 and
 * Majiang_2, with a blue-light image beside each tile whose bRealCardID is one of a fixed set.
 * Awake caches the slot transforms, and Start builds the tiles, so CurGameRoom must be assigned
 * before Start runs. changeMJ swaps a slot's "MJ" child for a new instance of the prefab "mj_"
 * plus the card ID.
 */
using Common.Logic;
using Framework;
using UnityEngine;
using UnityEngine.UI;

namespace TotalMJ.Logic
{
    public class TotalMJ_GangShangJieHua : MonoBehaviour
    {
        private Transform m_pc3DMaJiang_1;
        private Transform m_pc3DMaJiang_2;

        private Transform m_pcBluRay_1;      //蓝光特效
        private Transform m_pcBluRay_2;      //蓝光特效

        private Material[] m_pcMJMaterials_1;
        private Material[] m_pcMJMaterials_2;

        private Transform[] m_pc3DMaJiangList;


        private TotalMJ_GameRoom pcCurGameRoom;

        public TotalMJ_GameRoom CurGameRoom
        {
            get { return pcCurGameRoom; }
            set { pcCurGameRoom = value; }
        }

        /// <summary>
        /// Per-slot results for the blue light, applied only after the loop; b_IfYaoWuJiu is the
        /// flag for the tile being processed.
        /// </summary>
        private bool b_IfShowGuang_1;
        private bool b_IfShowGuang_2;

        private bool b_IfYaoWuJiu;

        private void Awake()
        {
            m_pcMJMaterials_1 = new Material[4];
            m_pcMJMaterials_2 = new Material[4];
            m_pc3DMaJiangList = new Transform[2];

            m_pcBluRay_1 = transform.Find("Horizontal/Majiang_1/Image");
            m_pcBluRay_2 = transform.Find("Horizontal/Majiang_2/Image");
            m_pc3DMaJiang_1 = transform.Find("Horizontal/Majiang_1/3DMajiang");
            m_pc3DMaJiang_2 = transform.Find("Horizontal/Majiang_2/3DMajiang");

            m_pc3DMaJiangList[0] = m_pc3DMaJiang_1;
            m_pc3DMaJiangList[1] = m_pc3DMaJiang_2;
        }

        void Start()
        {
            InitGangShangJieHuaMJ();
        }

        void Update()
        {

        }
        /// <summary>
        /// 初始化杠上开花牌
        /// </summary>
        private void InitGangShangJieHuaMJ()
        {
            // An empty list returns before the blue-light images are touched, so they keep their
            // scene state.
            if (CurGameRoom.GangShangJieHuaMJList.Count <= 0)
            {
                return;
            }

            // Index 0 fills slot 1 and every later index fills slot 2; m_pc3DMaJiangList has only
            // two entries, so the list must hold at most two tiles.
            for (byte i = 0; i < CurGameRoom.GangShangJieHuaMJList.Count; ++i)
            {
                // Each bRealCardID must be a key of s_pcMJSpriteDic, or this lookup throws.
                Sprite mjSprite = TotalMJ_MJPai.s_pcMJSpriteDic[CurGameRoom.GangShangJieHuaMJList[i].bRealCardID];

                b_IfYaoWuJiu = false;
                // Exactly the ten IDs listed here set the flag: for example, 21 lights its slot
                // and 22 does not.
                if (CurGameRoom.GangShangJieHuaMJList[i].bRealCardID == 11 || CurGameRoom.GangShangJieHuaMJList[i].bRealCardID == 21 || CurGameRoom.GangShangJieHuaMJList[i].bRealCardID == 31
                   || CurGameRoom.GangShangJieHuaMJList[i].bRealCardID == 15 || CurGameRoom.GangShangJieHuaMJList[i].bRealCardID == 25 || CurGameRoom.GangShangJieHuaMJList[i].bRealCardID == 35
                   || CurGameRoom.GangShangJieHuaMJList[i].bRealCardID == 19 || CurGameRoom.GangShangJieHuaMJList[i].bRealCardID == 29 || CurGameRoom.GangShangJieHuaMJList[i].bRealCardID == 39
                   || CurGameRoom.GangShangJieHuaMJList[i].bRealCardID == 41)
                {
                    b_IfYaoWuJiu = true;
                }

                if (i == 0)
                {
                    b_IfShowGuang_1 = b_IfYaoWuJiu;
                    changeMJ(m_pc3DMaJiang_1.gameObject, CurGameRoom.GangShangJieHuaMJList[i].bRealCardID);
                }
                else
                {
                    b_IfShowGuang_2 = b_IfYaoWuJiu;
                    changeMJ(m_pc3DMaJiang_2.gameObject, CurGameRoom.GangShangJieHuaMJList[i].bRealCardID);
                }
                m_pc3DMaJiangList[i].gameObject.SetActive(true);
            }
            // With a single tile, b_IfShowGuang_2 keeps its default false and slot 2's light is
            // hidden.
            m_pcBluRay_1.gameObject.SetActive(b_IfShowGuang_1);
            m_pcBluRay_2.gameObject.SetActive(b_IfShowGuang_2);
        }

        void changeMJ(GameObject pcFindMJPai,int bRealCardID)
        {
            // The new tile copies the rotation of the current "MJ" child, which is read before
            // that child is destroyed.
            GameObject go = Instantiate(Framework_GameModelMgr.Instance.LoadAsset("TotalMJ", "mj_" + bRealCardID) as GameObject, Vector3.zero, pcFindMJPai.transform.Find("MJ").rotation, pcFindMJPai.transform);

            if (pcFindMJPai.transform.Find("MJ") != null)
            { 
                Destroy(pcFindMJPai.transform.Find("MJ").gameObject);
            }
            Vector3 temp = new Vector3(1, 0.75f, 1);
            go.transform.localScale = temp;

            go.transform.localPosition = Vector3.zero;
            // The rename comes after the old child was found, so Find does not pick up the new
            // instance, and the next call finds this one as "MJ"; layer 5 is Unity's built-in UI
            // layer.
            go.name = "MJ";
            go.layer = 5;
        }
    }
}
