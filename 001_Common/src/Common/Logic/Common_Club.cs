/*
 * Holds the state of one club: its info and floor data, rule templates, open floor types, several
 * integer counters, the current member's position and four view flags. Everything is plain get/set
 * storage with no checks between fields. The two list properties and ClubInfo create an empty
 * object on first read instead of returning null, while pcClubFloorInfo stays null until assigned.
 */
using System.Collections.Generic;

namespace Common.Logic
{
    public class Common_Club
    {
        /// <summary>
        /// Created in the constructor, and ClubInfo re-creates it if it is null, so readers always
        /// get an object.
        /// </summary>
        private CSClubInfo                      m_pcClubInfo;
        /// <summary>
        /// Has no default, so reads return null until the setter runs.
        /// </summary>
        private ClubFloorInfo                   m_pcClubFloorInfo;

        /// <summary>
        /// Exposed without a setter, so callers fill the list returned by GameRoomRuleTemplateList
        /// in place.
        /// </summary>
        private List<CGameKindRule>             m_pcGameRoomRuleTemplateList;
        private List<OpenFloorsType>            m_pcOpenFloorsTypeList;

        private int                             m_n32OpenFloors;
        private int                             m_n32CurrentFloor;
        private int                             m_n32GameRoomCard;
        private int                             m_pcClubGameRoleNum;

        /// <summary>
        /// The four flags are stored as given and are not derived from m_pcEMyCurrentIdentity or
        /// any other field here.
        /// </summary>
        private bool                            b_IfShowRecommendClub;
        private bool                            b_IfViewMembers;
        private bool                            b_IfViewRecord;
        private bool                            b_IfViewRankingList;

        private EClubMemberPosition             m_pcEMyCurrentIdentity;

        public  Common_Club()
        {
            m_pcClubInfo = new CSClubInfo();
        }
        public  List<OpenFloorsType> OpenFloorsTypeList
        {
            get
            {
                if (m_pcOpenFloorsTypeList == null)
                {
                    m_pcOpenFloorsTypeList = new List<OpenFloorsType>();
                }
                return m_pcOpenFloorsTypeList;
            }

            // Null is accepted, and the next get replaces it with a new empty list; references to
            // the earlier list then stop reflecting this property.
            set
            {
                m_pcOpenFloorsTypeList = value;
            }
        }
        public int n32OpenFloors
        {
            get
            {
                return m_n32OpenFloors;
            }

            set
            {
                m_n32OpenFloors = value;
            }
        }

        public int n32CurrentFloor
        {
            get
            {
                return m_n32CurrentFloor;
            }

            set
            {
                m_n32CurrentFloor = value;
            }
        }




        public EClubMemberPosition eMyCurrentIdentity
        {
            get
            {
                return m_pcEMyCurrentIdentity;
            }

            set
            {
                m_pcEMyCurrentIdentity = value;
            }
        }

        public bool IfViewRankingList
        {
            get
            {
                return b_IfViewRankingList;
            }

            set
            {
                b_IfViewRankingList = value;
            }
        }

        public bool IfViewRecord
        {
            get
            {
                return b_IfViewRecord;
            }

            set
            {
                b_IfViewRecord = value;
            }
        }

        public bool IfViewMembers
        {
            get
            {
                return b_IfViewMembers;
            }

            set
            {
                b_IfViewMembers = value;
            }
        }

        public bool IfShowRecommendClub
        {
            get
            {
                return b_IfShowRecommendClub;
            }

            set
            {
                b_IfShowRecommendClub = value;
            }
        }

        public int n32GameRoomCard
        {
            get
            {
                return m_n32GameRoomCard;
            }

            set
            {
                m_n32GameRoomCard = value;
            }
        }

        public int ClubGameRoleNum
        {
            get
            {
                return m_pcClubGameRoleNum;
            }

            set
            {
                m_pcClubGameRoleNum = value;
            }
        }
        public List<CGameKindRule> GameRoomRuleTemplateList
        {
            get
            {
                if (m_pcGameRoomRuleTemplateList == null)
                {
                    m_pcGameRoomRuleTemplateList = new List<CGameKindRule>();
                }
                return m_pcGameRoomRuleTemplateList;
            }
        }

        /// <summary>
        /// No setter is offered, so the instance can only be changed through its own members.
        /// </summary>
        public CSClubInfo ClubInfo
        {
            get
            {
                if (m_pcClubInfo == null)
                {
                    m_pcClubInfo = new CSClubInfo();
                }
                return m_pcClubInfo;
            }
        }

        public ClubFloorInfo pcClubFloorInfo
        {
            get
            {
                return m_pcClubFloorInfo;
            }

            set
            {
                m_pcClubFloorInfo = value;
            }
        }
    }
}
