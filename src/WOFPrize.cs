/*
 * Holds the data for one wheel prize: a prize type plus the credit type, manager, boost type and
 * amount that type may use. Each constructor passes through SetWOFPrize and fills the fields its
 * prize type ignores with fixed defaults: Money credit, no manager, the Instant0 boost and, where
 * no amount is given, an amount of 1.
 */
using UnityEngine;
using ScottGarland;

public class WOFPrize {

	public enum PrizeTypes { None, Cash, Manager, Boost, Teddy, Tree, Token }
	public PrizeTypes PrizeType;
	public IAP_Product_Boost.BoostTypes BoostType;
	public CreditScript.CreditTypes CreditType;
	public ManagersScript.Managers Manager;

	/// <summary>
	/// Cash value for Cash prizes; for Boost and Token prizes it is a count that the won screen
	/// turns into an int.
	/// </summary>
	public BigInteger Amount;
 

	public WOFPrize(CreditScript.CreditTypes credittype, BigInteger amount) {
		SetWOFPrize(PrizeTypes.Cash, amount, credittype, ManagersScript.Managers.None, IAP_Product_Boost.BoostTypes.Instant0);
	}

	public WOFPrize(IAP_Product_Boost.BoostTypes boosttype, BigInteger amount) {
		SetWOFPrize(PrizeTypes.Boost, amount, CreditScript.CreditTypes.Money, ManagersScript.Managers.None, boosttype);
	}

	/// <summary>
	/// A manager prize always carries an amount of 1.
	/// </summary>
	public WOFPrize(ManagersScript.Managers manager) {
		SetWOFPrize(PrizeTypes.Manager, 1, CreditScript.CreditTypes.Money, manager, IAP_Product_Boost.BoostTypes.Instant0);
	}

	public WOFPrize(PrizeTypes prizetype, BigInteger amount, CreditScript.CreditTypes credittype, ManagersScript.Managers manager, IAP_Product_Boost.BoostTypes boosttype) {
		SetWOFPrize(prizetype, amount, credittype, manager, boosttype);
	}

	public WOFPrize(PrizeTypes prizetype) {
		SetWOFPrize(prizetype, 1, CreditScript.CreditTypes.Money, ManagersScript.Managers.None, IAP_Product_Boost.BoostTypes.Instant0);
	}

	public WOFPrize(PrizeTypes prizetype, BigInteger amount) {
		SetWOFPrize(prizetype, amount, CreditScript.CreditTypes.Money, ManagersScript.Managers.None, IAP_Product_Boost.BoostTypes.Instant0);
	}

	
	public void SetWOFPrize(PrizeTypes prizetype, BigInteger amount, CreditScript.CreditTypes credittype, ManagersScript.Managers manager, IAP_Product_Boost.BoostTypes boosttype) {
		PrizeType = prizetype;
		Amount = amount;
		CreditType = credittype;
		Manager = manager;
		BoostType = boosttype;
	}

}
