/*
 * Gift data asset: a display name and three category strings, created from the Gifts menu.
 */
using UnityEngine;


[CreateAssetMenu(fileName ="GiftInfo_{GiftName}", menuName ="Gifts/Gift info", order = -1)]
public class GiftInfo : ScriptableObject
{
    public string giftName;
    public string NewGiftCatgeory;
    public string RepeatGiftCategory;
    public string RemoveGiftCategory;
}
