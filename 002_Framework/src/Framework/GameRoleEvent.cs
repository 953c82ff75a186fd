/*
 * Indexes the ParticleSystem children of its own object by name in Awake, so other code can show
 * or hide an effect by name. The search goes depth-first but only descends into children that
 * carry a ParticleSystem, so a child without one ends the search below it. ShowParticleSystem
 * activates an effect and emits one particle, and HideParticleSystem deactivates and pauses it.
 * Unknown names are ignored.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Framework
{
    public class GameRoleEvent : MonoBehaviour
    {
        private Dictionary<string, ParticleSystem> m_pcGameRoleParticleDic;

        void Awake()
        {
            m_pcGameRoleParticleDic = new Dictionary<string, ParticleSystem>();
            GetGaneRloeParticleSystem(this.transform);
        }

        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }

        /// <summary>
        /// 資料儲存庫
        /// </summary>
        private void  GetGaneRloeParticleSystem(Transform pcGameTransform)
        {
            for (int n32I = 0; n32I < pcGameTransform.childCount; n32I++)
            {
                Transform pcGameChildTrans = pcGameTransform.GetChild(n32I);
                try
                {
                    ParticleSystem PS = pcGameChildTrans.GetComponent<ParticleSystem>();
                    if (null==PS)
                    {
                        continue;
                    }
                   
                    // Dictionary.Add throws on a duplicate name. The catch logs that child's name
                    // and moves on, so only the first effect with a given name is kept, and the
                    // duplicate's own children are never searched.
                    m_pcGameRoleParticleDic.Add(pcGameChildTrans.name, pcGameChildTrans.GetComponent<ParticleSystem>());

                    if (pcGameChildTrans.childCount > 0)
                    {
                        GetGaneRloeParticleSystem(pcGameChildTrans);
                    }
                }
                catch (Exception)
                {
                    Debug.LogError("GetGaneRloeParticleSystem() trans:" + pcGameChildTrans.name);
                }
            }
        }

        public void ShowParticleSystem(string ParticleSystemName)
        {
            if (m_pcGameRoleParticleDic.ContainsKey(ParticleSystemName))
            {             
                m_pcGameRoleParticleDic[ParticleSystemName].gameObject.SetActive(true);
                m_pcGameRoleParticleDic[ParticleSystemName].Emit(1);               
            }
        }
        public void HideParticleSystem(string ParticleSystemName)
        {
            if (m_pcGameRoleParticleDic.ContainsKey(ParticleSystemName))
            {
                m_pcGameRoleParticleDic[ParticleSystemName].gameObject.SetActive(false);
                m_pcGameRoleParticleDic[ParticleSystemName].Pause();
            }
        }
    }
}
