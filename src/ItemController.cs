/*
 * Shows an item as locked or unlocked through its sprite alpha and the freeO object. In Start,
 * every instance loads five saved flags from PlayerPrefs into VideoController's static fields and
 * dims itself. It then unlocks, by object name, each of stapici, razer, spric, vacuumcleaner and
 * pasta whose flag is set. Because every instance repeats these lookups, an object whose flag is
 * set ends up unlocked whichever Start runs last. UnlockItem is the only method that clears
 * _isLocked.
 */
using UnityEngine;

public class ItemController : MonoBehaviour {

    public GameObject freeO;

    bool _isLocked;

    public bool IsLocked
    {
        get
        {
            return _isLocked;
        }
    }

    void Start()
    {

        if (PlayerPrefs.HasKey("stapici"))
        {
            // A stored 1 means true and any other value false; a missing key leaves the static
            // field as it was.
            VideoController.VideoOdgledan1 = PlayerPrefs.GetInt("stapici") == 1 ? true : false;
        }

        if (PlayerPrefs.HasKey("razer"))
        {
            VideoController.Video2 = PlayerPrefs.GetInt("razer")== 1 ? true : false;
        }

        if (PlayerPrefs.HasKey("spric"))
        {
            VideoController.Video3 = PlayerPrefs.GetInt("spric")== 1 ? true : false;
        }

        if (PlayerPrefs.HasKey("vacuumcleaner"))
        {
            VideoController.Video4 = PlayerPrefs.GetInt("vacuumcleaner")== 1 ? true : false;
        }

        if (PlayerPrefs.HasKey("pasta"))
        {
            VideoController.Video5 = PlayerPrefs.GetInt("pasta")== 1 ? true : false;
        }


        // _isLocked starts true and stays true after the name-based unlocks below, which change
        // only the look.
        _isLocked = true;
        SetLockedState();

        if (VideoController.VideoOdgledan1 == true)
        {
            // Find needs an active object with this name and an ItemController on it, or the call
            // throws.
            GameObject.Find("stapici").GetComponent<ItemController>().SetUnlockedState();        
        }

        if (VideoController.Video2 == true)
        {
            GameObject.Find("razer").GetComponent<ItemController>().SetUnlockedState();
        }
        if (VideoController.Video3 == true)
        {
            GameObject.Find("spric").GetComponent<ItemController>().SetUnlockedState();
        }
        if (VideoController.Video4 == true)
        {
            GameObject.Find("vacuumcleaner").GetComponent<ItemController>().SetUnlockedState();
        }
        if (VideoController.Video5 == true)
        {
            GameObject.Find("pasta").GetComponent<ItemController>().SetUnlockedState();
        }
    }

    /// <summary>
    /// Sets the look against the stored flag: an unlocked item is shown dimmed and a locked one at
    /// full alpha. _isLocked itself does not change.
    /// </summary>
    public void CheckStatus()
    {
        if (!IsLocked)
        {
            SetLockedState();
        }
        else
        {
            SetUnlockedState();
        }
    }

    void SetLockedState()
    {
        SpriteRenderer _spriteRenderer = GetComponent<SpriteRenderer>();
        // Alpha 0.3 dims the sprite and keeps its colour, and freeO is shown over it.
        _spriteRenderer.color = new Color(_spriteRenderer.color.r, _spriteRenderer.color.g, _spriteRenderer.color.b, 0.3f);
        freeO.SetActive(true);
    }

    void SetUnlockedState()
    {
        SpriteRenderer _spriteRenderer = GetComponent<SpriteRenderer>();
        _spriteRenderer.color = new Color(_spriteRenderer.color.r, _spriteRenderer.color.g, _spriteRenderer.color.b, 1f);
        freeO.SetActive(false);
    }

    public void UnlockItem()
    {
        _isLocked = false;
        SetUnlockedState();
    }
}
