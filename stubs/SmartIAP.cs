// A plain stand-in for the SmartIAP store plug-in, not the store: it answers unpaid, so a purchase grants nothing
// and a restore brings nothing back.
using UnityEngine;

public class SmartIAP {
	static SmartIAP instance = new SmartIAP();

	public static SmartIAP Instance() {
		return instance;
	}

	public void Purchase(string productId) {
		Debug.Log("SmartIAP.Purchase " + productId + ": unpaid");
	}

	public void RestoreCompletedTransactions() {
		Debug.Log("SmartIAP.RestoreCompletedTransactions: nothing to restore");
	}
}
