/*
 * Runs every rendered frame through the Effect material, also while editing.
 */
using UnityEngine;

[ExecuteInEditMode]
public class DisplacementEffect : MonoBehaviour {

	public Material Effect;

	private void OnRenderImage(RenderTexture src, RenderTexture dst) {
		Graphics.Blit(src, dst, Effect);
	}
}
