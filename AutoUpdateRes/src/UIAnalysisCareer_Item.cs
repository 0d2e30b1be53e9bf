/*
 * Holds inspector-assigned labels, sprites and toggle objects for one row of a career-analysis
 * list, with no behaviour of its own, so other code fills it in directly.
 */
using UnityEngine;
using GameProtocol;
using ProtoBuf;

public class UIAnalysisCareer_Item : MonoBehaviour
{
    public UILabel lbTitle;

    public UILabel lbHands;

    public GameObject goGold;
    public UILabel lbGold;

    public GameObject goDiamond;
    public UILabel lbDiamond;

    public GameObject goVip;
    public UISprite usVip;
    public UILabel lbVip;

    public UILabel lbState;

    public GameObject goDoing;
    public UILabel lbDoing;
    public UISprite spDoing;

    public GameObject goTips;
}
