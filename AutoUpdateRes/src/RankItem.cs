/*
 * Holds the UI references and rank number for one ranking row.
 */
using UnityEngine;
using GameProtocol;
public class RankItem : MonoBehaviour
{
    public UILabel lbRank;
    public UISprite spRank;
    public UILabel lbName;
    public UILabel lbDis;
    public int iRank;
}
