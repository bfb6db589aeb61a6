using UnityEngine;

public class Stickers : MonoBehaviour {
	public MeshRenderer[] stickersList;
	public Material [] matList;
	/// <summary>
	/// Puts the one material at index on every sticker renderer; index must be valid for matList.
	/// </summary>
	public void StickersTexturesChange(int index)
	{
		for (int i = 0; i < stickersList.Length; i++) {
			stickersList[i].GetComponent<MeshRenderer>().material = matList[index];
		}
	}
}
