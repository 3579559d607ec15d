/*
 * Pages through nine help images with next and previous touch buttons, hiding a button by zero
 * alpha at the end of the range. Update sends each ended touch to nextPage or prevPage, which step
 * pageNum and then call changePage to clamp it to 1..9, set both buttons' alpha and swap the
 * displayed texture.
 */
using UnityEngine;

public class helpScript : MonoBehaviour {

	public GUITexture btnNext;
	public GUITexture btnPrev;
	public GUITexture page;
	public Texture2D page1;
	public Texture2D page2;
	public Texture2D page3;
	public Texture2D page4;
	public Texture2D page5;
	public Texture2D page6;
	public Texture2D page7;
	public Texture2D page8;
	public Texture2D page9;
	/// <summary>
	/// Starts at 1, which matches Start hiding the previous button.
	/// </summary>
	private int pageNum = 1;

	public void Start () {
		Color currentcolor = btnPrev.guiTexture.color;
		currentcolor.a = 0.0f;
		btnPrev.guiTexture.color = currentcolor;
	}

	public void Update () {
		foreach (Touch touch in Input.touches) {
			// A hidden button still passes HitTest, so a tap on it still fires; the clamp in
			// changePage keeps the page in range.
			if (touch.phase == TouchPhase.Ended && btnNext.HitTest (touch.position)){
				nextPage ();
			}
			if (touch.phase == TouchPhase.Ended && btnPrev.HitTest (touch.position)){
				prevPage ();
			}
		}
	}

	public void nextPage () {
		pageNum++;
		changePage ();
	}
	
	public void prevPage () {
		pageNum--;
		changePage ();
	}

	public void changePage () {
		// The clamp comes before styling: prevPage on page 1 gives 0, which resets to 1, so the
		// previous button stays hidden.
		if (pageNum > 9) pageNum = 9;
		if (pageNum < 1) pageNum = 1;

		if (pageNum == 9){
			var TA = btnNext.guiTexture.color;
			TA.a = 0.0f;
			btnNext.guiTexture.color = TA;
		}else{
			var TA = btnNext.guiTexture.color;
			TA.a = 1.0f;
			btnNext.guiTexture.color = TA;
		}

		if (pageNum == 1){
			var TB = btnPrev.guiTexture.color;
			TB.a = 0.0f;
			btnPrev.guiTexture.color = TB;
		}else{
			var TB = btnPrev.guiTexture.color;
			TB.a = 1.0f;
			btnPrev.guiTexture.color = TB;
		}

		switch (pageNum) {
		    case 1:
		        page.texture = page1;
		        break;
		    case 2:
		        page.texture = page2;
		        break;
		    case 3:
		        page.texture = page3;
		        break;
		    case 4:
		        page.texture = page4;
		        break;
		    case 5:
		        page.texture = page5;
		        break;
		    case 6:
		        page.texture = page6;
		        break;
		    case 7:
		        page.texture = page7;
		        break;
		    case 8:
		        page.texture = page8;
		        break;
		    case 9:
		        page.texture = page9;
		        break;
		    default:
		        break;
		}


	}
}
