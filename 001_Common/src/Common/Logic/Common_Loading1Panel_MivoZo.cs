/*
 * Loading panel that, while open, replaces the text of its "ImportantHints" child with a randomly
 * chosen tip every five seconds. Awake caches the slider, its tips text and the hint text from
 * fixed child paths, and sets the slider to zero.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Common.Present;
using Common.Logic;

namespace Common.Logic
{
    public class Common_Loading1Panel_MivoZo : Common_UIWindowBase
    {
        /// <summary>
        /// The pool of tips; the pick reads Count each time, so the list can change length freely.
        /// </summary>
        static List<string> ImportantHints = new List<string>()
        {
            "吉林麻将：一饼、二饼、八万、幺鸡是特殊蛋哦！",
            "吉林麻将：遇到下蛋听先点听后点蛋有机会杠开哦！",
            "吉林麻将：不小心点到听，点过可以取消听牌状态哦！",
            "吉林晃：赢牌后可以杠上接花，有机会多赢哦！",
            "好友场：解散房间按钮在设置之中哦！",
            "任务：每日任务每天刷新，要及时完成哦！",
            "任务：挑战任务奖励丰厚，要来参与哦！",
            "福利：摇钱树连续浇灌7天可领取10万豆哦！",
            "你知道吗，其实最大的福利是月卡，8倍奖励哦！",

        };

        Slider m_pcSlider;
        Text PitText;
        Text m_TempText;
        // Use this for initialization
        void Awake()
        {
            m_pcSlider = this.transform.Find("Slider").GetComponent<Slider>();
            PitText = this.transform.Find("Slider/Tips").GetComponent<Text>();
            m_TempText = this.transform.Find("ImportantHints").GetComponent<Text>();
            m_pcSlider.value = 0.0f;

        }

        protected override void OpenPanelType()
        {
            base.OpenPanelType();

        }


        void OnDestroy()
        {
            base.OnDestroy();
        }


        // Update is called once per frame
        void Update()
        {
            RandomShowImportantHints();
        }

        float m_fRandomShowTime = 0.0f;
        void RandomShowImportantHints()
        {
            // The first tip appears only after five seconds; until then the text keeps whatever it
            // held before.
            m_fRandomShowTime += Time.deltaTime;

            if (m_fRandomShowTime >= 5.0f)
            {
                // With int bounds, Random.Range excludes the maximum, so the index is always
                // valid. The same tip can come up twice in a row.
                int n32value = Random.Range(0, ImportantHints.Count);

                m_TempText.text = ImportantHints[n32value];

                m_fRandomShowTime = 0.0f;
            }

        }

    }
}
