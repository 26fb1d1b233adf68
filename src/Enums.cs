/// <summary>
/// Wears from most worn to least worn; the values index Data.ExteriorQualities.
/// </summary>
public enum EWeaponExteriorQuality
{
    BATTLE_SCARRED = 0,
    WELL_WORN = 1,
    FIELD_TESTEED = 2,
    MINIMAL_WEAR = 3,
    FACTORY_NEW = 4
}

public enum PickCaseCollection
{
    CASES,
    COLLECTIONS,
    CAPSULES
}

public enum EWeaponWonOwner
{
    OPENING,
    CONTRACT
}

public enum EInventoryMode
{
    INVENTORY,
    JACKPOT,
    JACKPOT_NEW,
    JACKPOT_NEW_WITHDRAW
}

/// <summary>
/// The inventory's order button cycles these from 0.
/// </summary>
public enum OrderType
{
    DATE,
    PRICE,
    QUALITY
}

/// <summary>
/// One band per row of JackpotPriceManager.rangeBuilder, in its order.
/// </summary>
public enum EPricesRange
{
    RANGE_04_TO_2,
    RANGE_2_TO_5,
    RANGE_5_TO_10,
    RANGE_10_TO_20,
    RANGE_20_TO_50,
    RANGE_50_TO_100,
    RANGE_100_TO_250,
    RANGE_250_TO_500,
    RANGE_500_AND_OVER
}

public enum ResponseStatus
{
}
