/*
 * Stretches a sprite once at start so it exactly fills the main orthographic camera's view.
 */
using UnityEngine;

public class localscale : MonoBehaviour {
	
	public SpriteRenderer spriteRenderer;
	
	void Start () {
		float worldScreenHeight = Camera.main.orthographicSize * 2.0f;
		float worldScreenWidth = worldScreenHeight * Screen.width / Screen.height;

		Sprite sprite = spriteRenderer.sprite;
		float spriteWidth = sprite.textureRect.width / sprite.pixelsPerUnit;
		float spriteHeight = sprite.textureRect.height / sprite.pixelsPerUnit;

		// Example: orthographic size 5 at 1920x1080 gives a 17.78 by 10 unit view, so a 10 by 5
		// unit sprite scales by 1.78 and 2.
		spriteRenderer.transform.localScale = new Vector3 (worldScreenWidth / spriteWidth, worldScreenHeight / spriteHeight);
	}
}
