/*
 * Describes a case as a SQLite4Unity3d row, with image and display names, a collection, a knife
 * flag, optional prices and hash names.
 */
using SQLite4Unity3d;
using System;

public class CaseInfo
{
    /// <summary>
    /// The parameterless constructor lets the ORM build objects when it reads rows.
    /// </summary>
    public CaseInfo()
    {

    }
    public CaseInfo(string CaseImg, string ViewName, string CaseKeyImg, PickCaseCollection PickCaseCollection, bool OwnKnife, string caseHash, string keyHash = null)
    {
        this.CaseImg = CaseImg;
        this.ViewName = ViewName;
        this.CaseKeyImg = CaseKeyImg;
        this.PickCaseCollection = PickCaseCollection;
        this.OwnKnife = OwnKnife;
        this.CaseHashName = caseHash;
        // If keyHash is omitted, it stays null.
        this.KeyHashName = keyHash;
    }
    /// <summary>
    /// Neither constructor sets UID, so it remains 0 until the database assigns it.
    /// </summary>
    [AutoIncrement, PrimaryKey]
    public int UID { get; set; }

    [MaxLength(40)]
    public string CaseImg { get; set; }

    [MaxLength(40)]
    public string CaseKeyImg { get; set; }

    [MaxLength(40)]
    public string ViewName { get; set; }

    public bool OwnKnife;

    public PickCaseCollection PickCaseCollection { get; set; }

    /// <summary>
    /// Neither constructor sets the prices, so they stay null until something assigns them.
    /// </summary>
    public float? PriceCase { get; set; }

    public float? PriceKey { get; set; }

    public DateTime PriceCaseUpdateTime { get; set; }

    [MaxLength(40)]
    public string CaseHashName { get; set; }

    [MaxLength(40)]
    public string KeyHashName { get; set; }
}
