/*
 * Static helpers for the UI. They validate input with regular expressions, strip disallowed
 * characters from input fields as the user types, parent and stretch UI transforms, blink an
 * image's alpha with a DOTween tween, and generate point sets for coin layouts around a centre.
 * GoldOderPos builds its layout row by row through HorizontalArrange. The only shared state is a
 * regex built on first use by Check_Alphanumeric, which the password input listener also calls.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using Framework;
using System.Text.RegularExpressions;


namespace Common.Logic
{
	public class Common_Util
    {
        static Regex s_cAlphanumeric = null;
        /// <summary>
        /// Matches one or more characters from '!' (0x21) to '~' (0x7E), the printable ASCII range
        /// without space. An empty string fails, and so does any string containing a space or a
        /// non-ASCII character.
        /// </summary>
        static string s_szCheckAlphanumeric = @"^[!-~]+$";
        /// <summary>
        /// Matches any single character outside that range. Replacing those matches with "" removes
        /// spaces, control characters and non-ASCII characters.
        /// </summary>
        static string s_szReplaceAlphanumeric = @"[^!-~]";


        //验证手机号
        static public bool CheckPhoneIsAble(string input)
        {
            // The regex alone requires exactly 11 digits: a 1, then a digit from 3 to 9, then nine
            // more. Longer strings pass the length check and fail the regex. input must not be
            // null.
            if (input.Length < 11)
            {
                return false;
            }
            return Regex.IsMatch(input, @"^1[3456789]\d{9}$");
        }
        // 密码只能使用英文数字
        public static bool Check_Alphanumeric(string str)
        {
            // The pattern is compiled once and then reused across all calls and listeners.
            if (s_cAlphanumeric == null)
            {
                s_cAlphanumeric = new Regex(s_szCheckAlphanumeric);
            }
            return s_cAlphanumeric.IsMatch(str);
        }


        static public void CheckPwdInput(InputField input)
        {
            if (input == null)
            {
                return;
            }
            // The listener rewrites the text only when it fails the check, so input that is
            // already valid is left untouched.
            input.onValueChange.AddListener((string str) =>
            {
                if (Check_Alphanumeric(str) == false)
                {
                    input.text = Regex.Replace(str, s_szReplaceAlphanumeric, "");
                }
            });
        }

        static public void CheckAccountInput(InputField input)
        {
            if (input == null)
            {
                return;
            }
            input.onValueChange.AddListener((string str) =>
            {
                // Keeps only ASCII letters and digits, and writes the text back on every change,
                // even when nothing was removed.
                input.text = Regex.Replace(str, "[^a-zA-Z0-9]", "");
            });
        }

        // 验证密码强度
        static public bool CheckPasswordisOk(string str)
        {
            Regex regex = new Regex(@"
    (?=.*[0-9])                     #必须包含数字
    (?=.*[a-zA-Z])                  #必须包含小写或大写字母
    .{6,12}                         #至少6个字符，最多12个字符
    ", RegexOptions.Multiline | RegexOptions.IgnorePatternWhitespace);
            return !regex.IsMatch(str);
        }

        //适配分辨率的缩放
        static public Vector2 GetScaleSize(Vector2 target, Vector2 source)
        {
            // A component-wise ratio: target (1920, 1080) over source (1280, 720) gives (1.5,
            // 1.5). A zero source component yields infinity or NaN from float division.
            Vector2 temSize = Vector2.zero;
            temSize.x = target.x / source.x;
            temSize.y = target.y / source.y;
            return temSize;
        }
        // 有些物体设置父节点时需要和父节点重合
        static public void SetParent(RectTransform child, Transform parent)
        {
            // After reparenting, it zeroes local position and rotation, sets unit scale, and
            // stretches the anchors from 0 to 1 with zero offsets, so the child exactly fills the
            // parent's rect.
            child.SetParent(parent);
            child.localPosition = Vector3.zero;
            child.localScale = Vector3.one;
            child.localRotation = Quaternion.Euler(0, 0, 0);
            child.anchorMin = Vector2.zero;
            child.anchorMax = Vector2.one;
            child.offsetMax = Vector2.zero;
            child.offsetMin = Vector2.zero;
        }

        /// <summary>
        /// 实例化游戏物体
        /// </summary>
        /// <param name="go"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        static public GameObject Instantiate(GameObject go, Transform parent)
        {
            // SetParent without a second argument keeps the world position, which is why local
            // position and scale are reset right after.
            GameObject goTem = GameObject.Instantiate(go) as GameObject;
            goTem.transform.SetParent(parent);
            goTem.transform.localPosition = Vector3.zero;
            goTem.transform.localScale = Vector3.one;
            return goTem;
        }

        //用于子物体设置父物体
        static public void AdjustCanvas(Transform locTF)
        {
            // The same stretch-to-fill as SetParent, but without reparenting, and it also zeroes
            // anchoredPosition. It throws if the transform has no RectTransform.
            locTF.GetComponent<RectTransform>().anchorMin = new Vector2(0, 0);
            locTF.GetComponent<RectTransform>().anchorMax = new Vector2(1, 1);
            locTF.GetComponent<RectTransform>().offsetMax = new Vector2(0, 0);
            locTF.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);
            locTF.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
        }

        //清楚子物体
        static public void DeleteChild(Transform parent)
        {
            if (parent != null)
            {
                // Counts down from the last index. Object.Destroy is deferred to the end of the
                // frame, so childCount does not change during the loop.
                for (int i = parent.childCount - 1; i >= 0; i--)
                {
                    GameObject.Destroy(parent.GetChild(i).gameObject);
                }
            }
        }
        static public GameObject CreateGameObject(string name, Transform parent)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent);
            // Zeroes the world position, unlike the other helpers here, which reset localPosition.
            go.transform.position = Vector3.zero;
            go.transform.localScale = Vector3.one;
            return go;
        }


        static public void ResetObjTransform(GameObject ob, Transform parent, bool Positon = true)
        {
            ob.transform.SetParent(parent);
            ob.transform.localScale = Vector3.one;
            if (Positon)
            {
                ob.transform.localPosition = Vector3.zero;
            }
        }


        /// <summary>
        /// 动画物体忽闪，渐变颜色
        /// </summary>
        /// <param name="gameObject"></param>
        static public void Pingpong(GameObject gameObject, float fromValue, float toValue, float duration, int Step = 0, float Count = 6)
        {
            // A Count of 0 means no limit. Otherwise it stops once Step exceeds Count: with the
            // defaults Step 0 and Count 6, steps 0 to 6 run, which is seven fades.
            if (Count != 0)
            {
                if (Step > Count)
                {
                    return;
                }
            }

            // Requires an Image component. The tween animates a local copy of the colour, starting
            // at alpha fromValue, and OnUpdate writes the copy back to the image each frame.
            Color temColor = gameObject.GetComponent<Image>().color;
            temColor.a = fromValue;

            DOTween.ToAlpha(() => temColor, x => temColor = x, toValue, duration).OnUpdate(() =>
            {
                gameObject.GetComponent<Image>().color = temColor;
            }).OnComplete(() =>
            {
                // Swapping from and to makes each step reverse the previous fade.
                Pingpong(gameObject, toValue, fromValue, duration, Step + 1, Count);
            });
        }


        #region 金豆飞行
        /// <summary>
        /// 得到金币初始位置
        /// </summary>
        /// <param name="CenterPos"></param>
        /// <param name="Dis"></param>
        /// <param name="posNum"></param>
        /// <param name="isRoadem"></param>
        /// <returns></returns>
        static public Vector3[] RectPos(Vector3 CenterPos, float Dis = 3, int posNum = 5, bool isRoadem = false)
        {
            // Points step diagonally from the centre: Dis 3 and posNum 5 give a step of 0.6, so
            // the offsets are 0, 0.6, 1.2, 1.8 and 2.4 on both x and y. posNum 0 returns an empty
            // array.
            Vector3[] posArr = new Vector3[posNum];

            float disX = Dis / posNum;
            float disY = Dis / posNum;

            for (int i = 0; i < posNum; i++)
            {
                float X = CenterPos.x + disX * i;
                float Y = CenterPos.y + disY * i;
                float Z = CenterPos.z;
                if (isRoadem)
                {
                    // The int overload of Random.Range excludes its maximum, so each call adds -1
                    // or 0.
                    X += UnityEngine.Random.Range(-1, 1);
                    Y += UnityEngine.Random.Range(-1, 1);
                }
                posArr[i] = new Vector3(X, Y, Z);
            }
            return posArr;
        }

        static public Vector3[] CriClePos(Vector3 CenterPos, float radius, int PosNum = 20)
        {
            Vector3[] posArr = new Vector3[PosNum];

            for (int i = 1; i <= PosNum; i++)
            {
                // 360 / PosNum is integer division: PosNum 20 gives 18° steps, placing points at
                // 18° through 360° around z on a circle of the given radius.
                posArr[i - 1] = CenterPos + Quaternion.Euler(new Vector3(0, 0, 360 / PosNum * i)) * Vector3.up * radius;
            }
            return posArr;
        }

        static public List<Vector3> ThreeRowLine(Vector3 CenterPos, float Interval = 1.5f, int RowCount = 12)
        {
            List<Vector3> vecs = new List<Vector3>();
            
            // Produces five rows, from y - 2*Interval to y + 2*Interval, each with RowCount
            // points: 60 points with the defaults.
            for (int i = -2; i <= 2; ++i)
            {
                // Each row starts RowCount * Interval / 2 to the left: 12 * 1.5 / 2 = 9, so x runs
                // from centre - 9 to centre + 7.5 in 1.5 steps.
                Vector3 tmpPos = new Vector3(CenterPos.x, CenterPos.y + i * Interval, CenterPos.z) + Vector3.left * (RowCount) * Interval / 2;

                for (int j = 0; j < RowCount; ++j)
                {
                    Vector3 tmp = tmpPos + Vector3.right * Interval * j;


                    vecs.Add(tmp);
                }
            }

            return vecs;
        }


        /// <summary>
        /// 保留少量使用
        /// </summary>
        /// <param name="CenterPos"></param>
        /// <param name="Radius"></param>
        /// <param name="Average"></param>
        /// <param name="PosNum"></param>
        /// <returns></returns>
        static public Vector3[] TrianglePos(Vector3 CenterPos, float Radius = 3, int Average = 3, int PosNum = 20)
        {
            List<Vector3> posArr = new List<Vector3>();
            // The four corners sit at 0°, 90°, 180° and 270° around z from the up direction.
            // PosNum does not limit the result.
            Vector3 Pos0 = CenterPos + Vector3.up * Radius;
            Vector3 Pos1 = CenterPos + Quaternion.Euler(new Vector3(0, 0, 90)) * Vector3.up * Radius;
            Vector3 Pos2 = CenterPos + Quaternion.Euler(new Vector3(0, 0, 180)) * Vector3.up * Radius;
            Vector3 Pos3 = CenterPos + Quaternion.Euler(new Vector3(0, 0, 270)) * Vector3.up * Radius;
            posArr.Add(Pos0);
            posArr.Add(Pos1);
            posArr.Add(Pos2);
            posArr.Add(Pos3);
            // Each edge is split into Average parts, and its Average - 1 inner points are added.
            // The total is 4 + 4 * (Average - 1): 12 with the default Average of 3.
            float disXY = Vector3.Distance(Pos0, Pos1) / Average;
            //第一条直线
            Vector3 Dir1 = (Pos1 - Pos0).normalized;
            for (int i = 1; i < Average; i++)
            {
                Vector3 TempPos = Pos0 + Dir1 * disXY * i;
                posArr.Add(TempPos);
            }
            //第二条直线
            Vector3 Dir2 = (Pos2 - Pos1).normalized;
            for (int i = 1; i < Average; i++)
            {
                Vector3 TempPos = Pos1 + Dir2 * disXY * i;
                posArr.Add(TempPos);
            }
            //第三条直线
            Vector3 Dir3 = (Pos3 - Pos2).normalized;
            for (int i = 1; i < Average; i++)
            {
                Vector3 TempPos = Pos2 + Dir3 * disXY * i;
                posArr.Add(TempPos);
            }

            //第四条直线
            Vector3 Dir4 = (Pos0 - Pos3).normalized;
            for (int i = 1; i < Average; i++)
            {
                Vector3 TempPos = Pos3 + Dir4 * disXY * i;
                posArr.Add(TempPos);
            }
            return posArr.ToArray();
        }
        #endregion


        #region 金豆坐标算法
        static public List<Vector3> GoldOderPos(Vector3 centerPos, int goldNum, float goldSize)
        {
            List<Vector3> goldPosList = new List<Vector3>();
            //行列数
            List<int> rowLieNum;
            // Each table's row sizes add up to goldNum, for example 4+3+3+2+2+1+1 = 16. Any other
            // count gets an empty table and returns an empty list.
            if (goldNum == 16)
            {
                rowLieNum = new List<int>() { 4, 3, 3, 2, 2, 1, 1 };
            }
            else if (goldNum == 17)
            {
                rowLieNum = new List<int>() { 5, 4, 4, 2, 2 };
            }
            else if (goldNum == 18)
            {
                rowLieNum = new List<int>() { 6, 4, 4, 2, 2 };
            }
            else if (goldNum == 19)
            {
                rowLieNum = new List<int>() { 6, 4, 4, 2, 2, 1 };
            }
            else if (goldNum == 20)
            {
                rowLieNum = new List<int>() { 6, 4, 4, 2, 2, 1, 1 };
            }
            else
            {
                rowLieNum = new List<int>();
            }

            //生成数据
            for (int i = 0; i < rowLieNum.Count; i++)
            {
                Vector3 thisCenterPos = Vector3.zero;
                int num = rowLieNum[i];
                // Row 0 sits at the centre. Later rows alternate: odd indices go one goldSize
                // below and even indices one goldSize above, so rows 1, 3, 5 share one height and
                // rows 2, 4, 6 share another.
                if (i > 0)
                {
                    //第二行及其以后
                    if (i % 2 == 0)
                    {
                        thisCenterPos = new Vector3(centerPos.x, centerPos.y + goldSize, centerPos.z);
                    }
                    else
                    {
                        thisCenterPos = new Vector3(centerPos.x, centerPos.y - goldSize, centerPos.z);
                    }
                }
                else
                {
                    thisCenterPos = centerPos;
                }
                //平行操作
                List<Vector3> rowPosli = HorizontalArrange(thisCenterPos, num, goldSize);
                for (int j = 0; j < rowPosli.Count; j++)
                {
                    goldPosList.Add(rowPosli[j]);
                }
            }
            return goldPosList;
        }


        /// <summary>
        /// 左右平行放
        /// </summary>
        /// <param name="centerPos"></param>
        /// <param name="num"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        static public List<Vector3> HorizontalArrange(Vector3 centerPos, int num, float size)
        {
            List<Vector3> posList = new List<Vector3>();
            // An odd count puts one point at the centre, then adds left/right pairs outward. With
            // size 1: num 3 gives x, x-1, x+1, and num 4 gives x-0.5, x+0.5, x-1.5, x+1.5. num 0
            // returns an empty list.
            if (num % 2 == 1)
            {
                posList.Add(centerPos);
            }

            for (int i = 0; i < num / 2; i++)
            {
                float x1 = centerPos.x - (size / 2) * (i * 2 + 1 + num % 2);
                float x2 = centerPos.x + (size / 2) * (i * 2 + 1 + num % 2);
                posList.Add(new Vector3(x1, centerPos.y, centerPos.z));
                posList.Add(new Vector3(x2, centerPos.y, centerPos.z));
            }
            return posList;

        }
        #endregion
    }
}
