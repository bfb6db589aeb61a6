using UnityEngine;

/// <summary>
/// Garage: selects an owned vehicle or colour, and opens the purchasing popup for the others.
/// </summary>
public class VehicleSelection : MonoBehaviour {

	// A price of 0 means owned from the start; colour 0 is always owned.
	public int[] VehiclePrices;
	public int ColorPrice;
	public PurchasingPopUp purchasingPopUp;

	private int activeVehicle;
	private int activeColor;

	public void VehicleClicked (int index) {
		activeVehicle = index;
		if (VehiclePrices [index] == 0 || PlayerPrefs.GetInt ("VehiclePurchased" + index) == 1) {
			PlayerPrefs.SetInt ("SelectedVehicle", index);
		} else {
			OpenPurchasingPopUp (true, VehiclePrices [index]);
		}
	}

	public void ColorClicked (int index) {
		activeColor = index;
		if (index == 0 || PlayerPrefs.GetInt ("ColorPurchased" + index) == 1) {
			PlayerPrefs.SetInt ("SelectedVehicleColor", index);
		} else {
			OpenPurchasingPopUp (false, ColorPrice);
		}
	}

	// isPurchase is set before the popup is activated, since it builds its layout in OnEnable.
	void OpenPurchasingPopUp (bool isVehicle, int price) {
		purchasingPopUp.PurchasingType = isVehicle;
		purchasingPopUp.isPurchase = Constants.GetTotalCash () >= price;
		purchasingPopUp.gameObject.SetActive (true);
	}

	public void PurchaseActiveVehicle () {
		Constants.ConsumeTotalCash (VehiclePrices [activeVehicle]);
		PlayerPrefs.SetInt ("VehiclePurchased" + activeVehicle, 1);
		PlayerPrefs.SetInt ("SelectedVehicle", activeVehicle);
	}

	public void PurchaseActiveColor () {
		Constants.ConsumeTotalCash (ColorPrice);
		PlayerPrefs.SetInt ("ColorPurchased" + activeColor, 1);
		PlayerPrefs.SetInt ("SelectedVehicleColor", activeColor);
	}
}
