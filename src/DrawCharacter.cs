/*
 * Character view that switches among three child expression images and opens the character info
 * panel when tapped. Awake collects the images and binds expression changes through the base
 * Initialize, and Start hooks up the button.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class DrawCharacter : DrawCharacterBase, IDrawCharacter
{
    [HideInInspector]
    [SerializeField]
    private Button button;

    /// <summary>
    /// button is hidden in the inspector, so this context-menu action is how it gets filled; Start
    /// uses it without a null check.
    /// </summary>
    [ContextMenu("Get Button Reference")]
    private void GetButtonReference()
    {
        button = GetComponent<Button>();
    }

    private void Awake()
    {
        Initialize();

        // Inactive children are included so hidden expression images are found. The object's own
        // Image is then removed, leaving indices 0, 1 and 2 for normal, smile and cry in hierarchy
        // order.
        var imageList = transform.GetComponentsInChildren<Image>(true).ToList<Image>();
        imageList.RemoveAll(t => t == GetComponent<Image>());
        expressiveImageList = imageList;
    }

    private void Start()
    {
        button.onClick.AddListener(OnTapCharacter);
    }

    /// <summary>
    /// 初めて、今まで記録がない場合にしか呼ばれない
    /// </summary>
    public override void FirstSay()
    {
        string serif = SerifData.GetBornSerif(characterID);
        SerifAreaUI.ShowSerifText(serif, SerifMode.Once);

        OnSmileExpression();
    }

    protected override void OnCryExpression()
    {
        expressiveImageList[0].gameObject.SetActive(false);
        expressiveImageList[1].gameObject.SetActive(false);
        expressiveImageList[2].gameObject.SetActive(true);
    }

    protected override void OnNomalExpression()
    {
        expressiveImageList[0].gameObject.SetActive(true);
        expressiveImageList[1].gameObject.SetActive(false);
        expressiveImageList[2].gameObject.SetActive(false);
    }

    protected override void OnSmileExpression()
    {
        expressiveImageList[0].gameObject.SetActive(false);
        expressiveImageList[1].gameObject.SetActive(true);
        expressiveImageList[2].gameObject.SetActive(false);
    }

    public void Get()
    {

    }

    public void Charge()
    {

    }

    public void Bye()
    {

    }

    public void Comfirmation()
    {

    }

    public void OnTapCharacter()
    {
        Debug.Log("move check ========================== on tap character ");
        // The growth stage passed here is fixed to baby, whatever this character's own stage is.
        CharacterInfoUI.Current.ShowCharacterInfo(characterID, Growth.baby);
    }
}
