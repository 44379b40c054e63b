/*
 * Lets Left Ctrl+D with the Up or Down arrow step the sibling CanvasScaler's reference resolution
 * through a fixed list. Awake caches the scaler before applying the preferred index, because
 * SetResolution writes to it. Each key press then asks SetResolution for the neighbouring index,
 * and SetResolution keeps the stored index in step with whatever was last applied.
 */
using UnityEngine;
using UnityEngine.UI;

public class IngameDebugConsoleHotKeyScaler : MonoBehaviour
{
    [SerializeField]
    private Vector2[] m_Resolutions = new Vector2[]
    {
        new Vector2(800, 600),
        new Vector2(1000, 750),
        new Vector2(1200, 900),
        new Vector2(1400, 1050),
        new Vector2(1600, 1200),
        new Vector2(1800, 1350),
        new Vector2(2000, 1500),
    };

    [SerializeField]
    private int m_PrefferedResolutionInd = 3;

    private CanvasScaler _canvasScaler;

    void Awake()
    {
        _canvasScaler = GetComponent<CanvasScaler>();
        SetResolution(m_PrefferedResolutionInd);
    }

    private void Update()
    {
        if (Input.GetKey(KeyCode.LeftControl) && Input.GetKey(KeyCode.D))
        {
            if (Input.GetKeyUp(KeyCode.UpArrow))
            {
                IncreaseScale();
            }
            if (Input.GetKeyUp(KeyCode.DownArrow))
            {
                DecreaseScale();
            }
        }
    }

    private void IncreaseScale()
    {
        SetResolution(m_PrefferedResolutionInd + 1);
    }

    private void DecreaseScale()
    {
        SetResolution(m_PrefferedResolutionInd - 1);
    }

    private void SetResolution(int resolutionInd)
    {
        // An out-of-range index is ignored and leaves the stored index unchanged, so at index 6
        // another Up press keeps 2000x1500.
        if (resolutionInd < 0 || resolutionInd >= m_Resolutions.Length)
            return;
        var resolution = m_Resolutions[resolutionInd];
        _canvasScaler.referenceResolution = resolution;

        UnityEngine.Debug.Log(string.Format("DebugConsole Resolution changed to: {0}", resolution));

        // The index is stored only after a successful change. From the default index 3
        // (1400x1050), one Up press gives index 4 and 1600x1200.
        m_PrefferedResolutionInd = resolutionInd;
    }
}
