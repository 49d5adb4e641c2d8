using UnityEngine;

/// <summary>
/// Keeps the map's building sites out of sight during the opening pages of the tutorial, before
/// the player has been to the forest and the mine, and brings them back afterwards. It switches
/// the root object of each ObjectCore site of SystemBuild; SystemBuild itself only switches the
/// parts under each root (mesh, collider, sign), so the two never overwrite each other.
/// </summary>
public class DiscriptionStart : MonoBehaviour
{
	public SystemBuild systemBuild;

	/// <summary>
	/// Shows every site again and asks SystemBuild to lay the sites out from the saved state on
	/// its next Update. Calling it while the sites are already shown changes nothing.
	/// </summary>
	public void ShowBuild()
	{
		BuildHide(true);
		SystemBuild.calculateSystemBuild = true;
	}

	/// <summary>
	/// Sets the root of every building site active or not, like SetActive; the tutorial passes
	/// false on its first pages to leave the village land empty.
	/// </summary>
	public void BuildHide(bool active)
	{
		systemBuild.lesopilka.gameObject.SetActive(active);
		systemBuild.kamenolomnya.gameObject.SetActive(active);
		systemBuild.kuznica.gameObject.SetActive(active);
		systemBuild.ribak.gameObject.SetActive(active);
		systemBuild.lodka.gameObject.SetActive(active);
		systemBuild.observatoria.gameObject.SetActive(active);
		systemBuild.kazino.gameObject.SetActive(active);
		systemBuild.remeslennaya.gameObject.SetActive(active);
		systemBuild.kladoiskatel.gameObject.SetActive(active);
		systemBuild.geolog.gameObject.SetActive(active);
		systemBuild.liteyniy.gameObject.SetActive(active);
		systemBuild.koster.gameObject.SetActive(active);
		systemBuild.altar.gameObject.SetActive(active);
		systemBuild.most.gameObject.SetActive(active);
		systemBuild.pekarnya.gameObject.SetActive(active);
		systemBuild.rinok.gameObject.SetActive(active);
		systemBuild.fontan.gameObject.SetActive(active);
		systemBuild.pole.gameObject.SetActive(active);
		systemBuild.melnica.gameObject.SetActive(active);
		systemBuild.ferma.gameObject.SetActive(active);
		systemBuild.kolodec.gameObject.SetActive(active);
		systemBuild.monetniyDvor.gameObject.SetActive(active);
		systemBuild.uvelirnaja.gameObject.SetActive(active);
		systemBuild.house1.gameObject.SetActive(active);
		systemBuild.house2.gameObject.SetActive(active);
		systemBuild.zamok.gameObject.SetActive(active);
	}
}
