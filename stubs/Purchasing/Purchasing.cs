// Stand-in for the store's billing client (UnityEngine.Purchasing): billing is not rebuilt; this stand-in answers unpaid.
namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable, Subscription }
}
