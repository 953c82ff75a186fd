/*
 * Bobs the object up and down forever at 0.3 units per second, turning down once local y reaches 5
 * and up once it falls to 3.
 */
using UnityEngine;

public class TotalMJ_FocusMJPaiFlag : MonoBehaviour
{
    /// <summary>
    /// True while descending; starts false, so movement begins upward.
    /// </summary>
    private bool m_bMoveDown;

    // Use this for initialization
    void Start ()
    {
    }
	
	// Update is called once per frame
	void Update ()
    {
        CheckUpOrDown();
    }

    private void CheckUpOrDown()
    {
        float fSpeed = 0.3f;

        if (m_bMoveDown)
        {
            transform.Translate(fSpeed * Vector3.down * Time.deltaTime);
            if (transform.localPosition.y <= 3.0)
            {
                m_bMoveDown = false;
            }
        }
        else
        {
            transform.Translate(fSpeed * Vector3.up * Time.deltaTime);
            if (transform.localPosition.y >= 5.0)
            {
                m_bMoveDown = true;
            }
        }
    }
}
