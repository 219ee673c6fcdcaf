/*
 * Holds tuning numbers for products, areas, managers, boosts and other systems, along with lookups
 * that map enum values to them. Product base values and manager costs are static, so every
 * instance shares them, while area costs and the remaining numbers are per-component fields. Most
 * costs are stored as decimal strings, and GetProductValue wraps the static int lookup in a
 * BigInteger.
 */
using UnityEngine;
using ScottGarland;

public class ValueScript : MonoBehaviour
{
  /// <summary>
  /// Unity does not serialize static fields, so despite the Header these values come only from
  /// their initializers.
  /// </summary>
  [Header("Basic Product Values")]
  public static int Watermelon = 25;
  public static int Apple = 30;
  public static int Coconut = 40;
  public static int Pineapple = 55;
  public static int Passionfruit = 75;
  [Space(5)]
  public static int Hotdog;
  public static int Pizza;

  // AREA PRODUCT COSTS
  [Space(15)]
  [Header("Product Area Costs")]
  public string AppleArea = "10000";
  public string CoconutArea = "100000";
  public string PassionfruitArea = "100000";
  public string PineappleArea = "100000";
  [Space(15)]
  static string HotdogArea = "0";
  static string PizzaArea = "0";
  [Header("Product Area Costs Unicash")]
  public string WatermelonAreaUnicash = "0";
  public string AppleAreaUnicash = "10000";
  public string CoconutAreaUnicash = "10000";
  public string PineappleAreaUnicash = "10000";
  public string PassionfruitAreaUnicash = "10000";

  // MANAGER COSTS

  [Header("Basic Manager Values")]
  public static string NoriYunioshi = "100";
  public static string NatsyMeanraz = "250";
  public static string WillieWanky = "15";
  public static string HolyTriangle = "750";
  public static string GreenConspiracist = "1000";
  public static string ArnoldWaltszeneger = "2000";
  public static string BillyOnaire = "3000";
  public static string GirlBoss = "5000";
  public static string JudyTherma = "9000";
  public static string MrPickle = "0";
  public static string MrDaddy = "12000";
  public static string MrChai = "15000";
  public static string MrRSilver = "19000";

  [Header("Other Values")]
  public float FruitParticleBaseSize = 2.56f;
  public float FruitSortingParticleBaseSize = 2.56f;
  public float FruitBasketParticleBaseSize = 2.56f;
  public float PopCashBaseSize = 2.56f;
  public float HarvestTimePeriod = 2.5f;
  public int EspressoBoost1_Hours = 12;
  public int EspressoBoost2_Hours = 24;
  public int EspressoBoost3_Hours = 36;
  public int WeekendGetaway_Hours = 48;
  public int EspressoBoost1 = 3;
  public int EspressoBoost2 = 3;
  public int EspressoBoost3 = 3;
  public int WeekendGetaway = 7;
  public float ForkliftBaseTime = 33.33f;
  public float ForkliftMaxBoxAmount = 20;
  public float ForkliftMaxSpeed = 3;
  public float LotMinGroundQuality = 50;
  public float LotMaxGroundQuality = 200;
  public float LotMaxMultiplier = 10;
  public float ManagerBoostTime = 180;



  //built in functions
  public BigInteger GetProductValue(AreaScript.Products product)
  {
    // Reads only the static table, so the result never depends on this instance.
    return GetBaseProductValue(product);
  }
  /// <summary>
  /// Any product other than the five fruits falls back to 100.
  /// </summary>
  public static int GetBaseProductValue(AreaScript.Products product)
  {
    int value = 100;
    if (product.Equals(AreaScript.Products.Watermelon))
    {
      value = Watermelon;
    }
    else if (product.Equals(AreaScript.Products.Apple))
    {
      value = Apple;
    }
    else if (product.Equals(AreaScript.Products.Coconut))
    {
      value = Coconut;
    }
    else if (product.Equals(AreaScript.Products.Pineapple))
    {
      value = Pineapple;
    }
    else if (product.Equals(AreaScript.Products.Passionfruit))
    {
      value = Passionfruit;
    }
    return value;
  }

  public string GetAreaCost(AreaScript.Products product)
  {
    // Watermelon and any product not listed cost "0".
    if (product.Equals(AreaScript.Products.Apple)) return AppleArea;
    else if (product.Equals(AreaScript.Products.Coconut)) return CoconutArea;
    else if (product.Equals(AreaScript.Products.Pineapple)) return PineappleArea;
    else if (product.Equals(AreaScript.Products.Passionfruit)) return PassionfruitArea;
    else return "0";
  }
  public string GetAreaCostUnicash(AreaScript.Products product)
  {
    if (product.Equals(AreaScript.Products.Apple)) return AppleAreaUnicash;
    else if (product.Equals(AreaScript.Products.Coconut)) return CoconutAreaUnicash;
    else if (product.Equals(AreaScript.Products.Pineapple)) return PineappleAreaUnicash;
    else if (product.Equals(AreaScript.Products.Passionfruit)) return PassionfruitAreaUnicash;
    else return "0";
  }
  public string GetSpecialBoostCost(BoostSpecialsScript.BoostSpecials boost)
  {
    // Boosts without a case keep the default "100".
    string cost = "100";
    switch (boost)
    {
      case BoostSpecialsScript.BoostSpecials.EspressoBoost:
        cost = "100";
        break;
      case BoostSpecialsScript.BoostSpecials.DoubleEspresso:
        cost = "200";
        break;
      case BoostSpecialsScript.BoostSpecials.TripleEspresso:
        cost = "300";
        break;
      case BoostSpecialsScript.BoostSpecials.CockpitMaster:
        cost = "800";
        break;
      case BoostSpecialsScript.BoostSpecials.SpeedyBoat:
        cost = "750";
        break;
      case BoostSpecialsScript.BoostSpecials.WeekendGetaway:
        cost = "300";
        break;
    }
    return cost;
  }
}
