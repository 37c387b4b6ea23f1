/*
 * Handles each frame's input for a level-select screen. The Escape key goes back to the home
 * scene, and touches press and release level tiles and page buttons. On a touch's Began phase, the
 * code hit-tests the touch point and swaps the depth of the hit object and its cl_ partner. It
 * then records the choice in fields shared with the rest of the partial class: level, selectMap
 * and the click flags. Any touch's Ended phase acts on those flags: a pending tile loads
 * PlayScreen, a Next or Back flag pans the camera and the Home button by one background width, and
 * Home loads HomeScreen. A press must therefore be seen on Began before an Ended in the same or a
 * later frame can act on it.
 */
using UnityEngine;
using DG.Tweening;

public partial class SelectLevelScreenControl : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		// Android Button Code //
		///////////////////////
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape, which is what the Android back key reports, sends the player to the
			// HomeScreen scene. Nothing returns after this call, so the touch handling below still
			// runs in this same Update.
			Application.LoadLevel("HomeScreen");
		}
		///////////////////////
		
		// Add user input //
		if( Input.touchCount > 0)
		{
			// Every active touch is handled in one pass, in the order Input.touches lists them, so
			// one finger's Began and another finger's Ended can both be processed in a single
			// frame. Press state lives in fields rather than locals because the release usually
			// arrives in a later Update call.
			foreach (Touch touch in Input.touches)
			{
				// Began is the only phase that hit-tests. Moved and Stationary touches are
				// ignored, so sliding a finger onto a tile after touching down elsewhere does not
				// select it.
				if(touch.phase == TouchPhase.Began)
				{
					// The touch position is in screen pixels, and ScreenToWorldPoint maps it
					// through Camera.main into world space, so hit tests follow that camera's
					// current position.
					Vector3 wp = Camera.main.camera.ScreenToWorldPoint(touch.position);
					// Only x and y are kept because the 2D physics query works in the XY plane;
					// the z from the conversion plays no part.
					Vector2 touchPos = new Vector2(wp.x, wp.y);
					// A ray with a zero direction acts as a point query: it reports a collider
					// containing touchPos, if there is one. Only one hit is returned, so
					// overlapping tiles or buttons resolve to a single object.
					RaycastHit2D hit = Physics2D.Raycast(touchPos, Vector2.zero);
					// hit.transform is null when no collider lies under the touch, which skips
					// every tile and button check for a press on empty space.
					if(hit.transform != null)
					{
						// Each tile check is its own if rather than else-if, so every comparison
						// runs on each press. When the fields hold distinct objects, only the
						// block whose field equals the hit object takes effect. Fields slMap1 to
						// slMap72 are tied to level numbers 1 to 72 only by the constant written
						// inside each block.
						if(hit.transform.gameObject == slMap1)
						{
							// The tile and its cl_ partner are read, edited and written back
							// because localPosition returns a Vector3 copy; changing rPos.z alone
							// would move nothing.
							Vector3 rPos = slMap1.transform.localPosition;
							Vector3 clrPos = cl_slMap1.transform.localPosition;
							// The tile goes to z = 2 and its cl_ partner to z = -4, keeping x and
							// y. This swaps which of the pair is nearer the camera, and so which
							// one draws on top while the finger is down.
							rPos.z = +2;
							clrPos.z = -4;
							slMap1.transform.localPosition = rPos;
							cl_slMap1.transform.localPosition = clrPos;
							// level records which tile was pressed: touching slMap7 leaves level =
							// 7. Only a press writes it, and the release below checks selectMap,
							// not level.
							level = 1;
							// selectMap marks a tile press waiting for release. The Ended branch
							// turns it into a scene load, and a Canceled touch clears it.
							selectMap = true;
						}
						// Same pattern for the second tile. Changing the press look or the level
						// mapping means editing all 72 blocks identically, because the z values 2
						// and -4 and the level constant are written out in each.
						if(hit.transform.gameObject == slMap2)
						{
							Vector3 rPos = slMap2.transform.localPosition;
							Vector3 clrPos = cl_slMap2.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap2.transform.localPosition = rPos;
							cl_slMap2.transform.localPosition = clrPos;
							level = 2;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap3)
						{
							Vector3 rPos = slMap3.transform.localPosition;
							Vector3 clrPos = cl_slMap3.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap3.transform.localPosition = rPos;
							cl_slMap3.transform.localPosition = clrPos;
							level = 3;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap4)
						{
							Vector3 rPos = slMap4.transform.localPosition;
							Vector3 clrPos = cl_slMap4.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap4.transform.localPosition = rPos;
							cl_slMap4.transform.localPosition = clrPos;
							level = 4;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap5)
						{
							Vector3 rPos = slMap5.transform.localPosition;
							Vector3 clrPos = cl_slMap5.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap5.transform.localPosition = rPos;
							cl_slMap5.transform.localPosition = clrPos;
							level = 5;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap6)
						{
							Vector3 rPos = slMap6.transform.localPosition;
							Vector3 clrPos = cl_slMap6.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap6.transform.localPosition = rPos;
							cl_slMap6.transform.localPosition = clrPos;
							level = 6;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap7)
						{
							Vector3 rPos = slMap7.transform.localPosition;
							Vector3 clrPos = cl_slMap7.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap7.transform.localPosition = rPos;
							cl_slMap7.transform.localPosition = clrPos;
							level = 7;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap8)
						{
							Vector3 rPos = slMap8.transform.localPosition;
							Vector3 clrPos = cl_slMap8.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap8.transform.localPosition = rPos;
							cl_slMap8.transform.localPosition = clrPos;
							level = 8;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap9)
						{
							Vector3 rPos = slMap9.transform.localPosition;
							Vector3 clrPos = cl_slMap9.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap9.transform.localPosition = rPos;
							cl_slMap9.transform.localPosition = clrPos;
							level = 9;
							selectMap = true;
						}
						// When two fingers press two tiles in one frame, both blocks run, and
						// level keeps the number from whichever touch comes later in
						// Input.touches. For example, fingers on slMap10 then slMap3 leave level =
						// 3.
						if(hit.transform.gameObject == slMap10)
						{
							Vector3 rPos = slMap10.transform.localPosition;
							Vector3 clrPos = cl_slMap10.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap10.transform.localPosition = rPos;
							cl_slMap10.transform.localPosition = clrPos;
							level = 10;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap11)
						{
							Vector3 rPos = slMap11.transform.localPosition;
							Vector3 clrPos = cl_slMap11.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap11.transform.localPosition = rPos;
							cl_slMap11.transform.localPosition = clrPos;
							level = 11;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap12)
						{
							Vector3 rPos = slMap12.transform.localPosition;
							Vector3 clrPos = cl_slMap12.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap12.transform.localPosition = rPos;
							cl_slMap12.transform.localPosition = clrPos;
							level = 12;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap13)
						{
							Vector3 rPos = slMap13.transform.localPosition;
							Vector3 clrPos = cl_slMap13.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap13.transform.localPosition = rPos;
							cl_slMap13.transform.localPosition = clrPos;
							level = 13;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap14)
						{
							Vector3 rPos = slMap14.transform.localPosition;
							Vector3 clrPos = cl_slMap14.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap14.transform.localPosition = rPos;
							cl_slMap14.transform.localPosition = clrPos;
							level = 14;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap15)
						{
							Vector3 rPos = slMap15.transform.localPosition;
							Vector3 clrPos = cl_slMap15.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap15.transform.localPosition = rPos;
							cl_slMap15.transform.localPosition = clrPos;
							level = 15;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap16)
						{
							Vector3 rPos = slMap16.transform.localPosition;
							Vector3 clrPos = cl_slMap16.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap16.transform.localPosition = rPos;
							cl_slMap16.transform.localPosition = clrPos;
							level = 16;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap17)
						{
							Vector3 rPos = slMap17.transform.localPosition;
							Vector3 clrPos = cl_slMap17.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap17.transform.localPosition = rPos;
							cl_slMap17.transform.localPosition = clrPos;
							level = 17;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap18)
						{
							Vector3 rPos = slMap18.transform.localPosition;
							Vector3 clrPos = cl_slMap18.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap18.transform.localPosition = rPos;
							cl_slMap18.transform.localPosition = clrPos;
							level = 18;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap19)
						{
							Vector3 rPos = slMap19.transform.localPosition;
							Vector3 clrPos = cl_slMap19.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap19.transform.localPosition = rPos;
							cl_slMap19.transform.localPosition = clrPos;
							level = 19;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap20)
						{
							Vector3 rPos = slMap20.transform.localPosition;
							Vector3 clrPos = cl_slMap20.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap20.transform.localPosition = rPos;
							cl_slMap20.transform.localPosition = clrPos;
							level = 20;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap21)
						{
							Vector3 rPos = slMap21.transform.localPosition;
							Vector3 clrPos = cl_slMap21.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap21.transform.localPosition = rPos;
							cl_slMap21.transform.localPosition = clrPos;
							level = 21;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap22)
						{
							Vector3 rPos = slMap22.transform.localPosition;
							Vector3 clrPos = cl_slMap22.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap22.transform.localPosition = rPos;
							cl_slMap22.transform.localPosition = clrPos;
							level = 22;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap23)
						{
							Vector3 rPos = slMap23.transform.localPosition;
							Vector3 clrPos = cl_slMap23.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap23.transform.localPosition = rPos;
							cl_slMap23.transform.localPosition = clrPos;
							level = 23;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap24)
						{
							Vector3 rPos = slMap24.transform.localPosition;
							Vector3 clrPos = cl_slMap24.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap24.transform.localPosition = rPos;
							cl_slMap24.transform.localPosition = clrPos;
							level = 24;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap25)
						{
							Vector3 rPos = slMap25.transform.localPosition;
							Vector3 clrPos = cl_slMap25.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap25.transform.localPosition = rPos;
							cl_slMap25.transform.localPosition = clrPos;
							level = 25;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap26)
						{
							Vector3 rPos = slMap26.transform.localPosition;
							Vector3 clrPos = cl_slMap26.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap26.transform.localPosition = rPos;
							cl_slMap26.transform.localPosition = clrPos;
							level = 26;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap27)
						{
							Vector3 rPos = slMap27.transform.localPosition;
							Vector3 clrPos = cl_slMap27.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap27.transform.localPosition = rPos;
							cl_slMap27.transform.localPosition = clrPos;
							level = 27;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap28)
						{
							Vector3 rPos = slMap28.transform.localPosition;
							Vector3 clrPos = cl_slMap28.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap28.transform.localPosition = rPos;
							cl_slMap28.transform.localPosition = clrPos;
							level = 28;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap29)
						{
							Vector3 rPos = slMap29.transform.localPosition;
							Vector3 clrPos = cl_slMap29.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap29.transform.localPosition = rPos;
							cl_slMap29.transform.localPosition = clrPos;
							level = 29;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap30)
						{
							Vector3 rPos = slMap30.transform.localPosition;
							Vector3 clrPos = cl_slMap30.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap30.transform.localPosition = rPos;
							cl_slMap30.transform.localPosition = clrPos;
							level = 30;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap31)
						{
							Vector3 rPos = slMap31.transform.localPosition;
							Vector3 clrPos = cl_slMap31.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap31.transform.localPosition = rPos;
							cl_slMap31.transform.localPosition = clrPos;
							level = 31;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap32)
						{
							Vector3 rPos = slMap32.transform.localPosition;
							Vector3 clrPos = cl_slMap32.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap32.transform.localPosition = rPos;
							cl_slMap32.transform.localPosition = clrPos;
							level = 32;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap33)
						{
							Vector3 rPos = slMap33.transform.localPosition;
							Vector3 clrPos = cl_slMap33.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap33.transform.localPosition = rPos;
							cl_slMap33.transform.localPosition = clrPos;
							level = 33;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap34)
						{
							Vector3 rPos = slMap34.transform.localPosition;
							Vector3 clrPos = cl_slMap34.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap34.transform.localPosition = rPos;
							cl_slMap34.transform.localPosition = clrPos;
							level = 34;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap35)
						{
							Vector3 rPos = slMap35.transform.localPosition;
							Vector3 clrPos = cl_slMap35.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap35.transform.localPosition = rPos;
							cl_slMap35.transform.localPosition = clrPos;
							level = 35;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap36)
						{
							Vector3 rPos = slMap36.transform.localPosition;
							Vector3 clrPos = cl_slMap36.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap36.transform.localPosition = rPos;
							cl_slMap36.transform.localPosition = clrPos;
							level = 36;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap37)
						{
							Vector3 rPos = slMap37.transform.localPosition;
							Vector3 clrPos = cl_slMap37.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap37.transform.localPosition = rPos;
							cl_slMap37.transform.localPosition = clrPos;
							level = 37;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap38)
						{
							Vector3 rPos = slMap38.transform.localPosition;
							Vector3 clrPos = cl_slMap38.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap38.transform.localPosition = rPos;
							cl_slMap38.transform.localPosition = clrPos;
							level = 38;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap39)
						{
							Vector3 rPos = slMap39.transform.localPosition;
							Vector3 clrPos = cl_slMap39.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap39.transform.localPosition = rPos;
							cl_slMap39.transform.localPosition = clrPos;
							level = 39;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap40)
						{
							Vector3 rPos = slMap40.transform.localPosition;
							Vector3 clrPos = cl_slMap40.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap40.transform.localPosition = rPos;
							cl_slMap40.transform.localPosition = clrPos;
							level = 40;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap41)
						{
							Vector3 rPos = slMap41.transform.localPosition;
							Vector3 clrPos = cl_slMap41.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap41.transform.localPosition = rPos;
							cl_slMap41.transform.localPosition = clrPos;
							level = 41;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap42)
						{
							Vector3 rPos = slMap42.transform.localPosition;
							Vector3 clrPos = cl_slMap42.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap42.transform.localPosition = rPos;
							cl_slMap42.transform.localPosition = clrPos;
							level = 42;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap43)
						{
							Vector3 rPos = slMap43.transform.localPosition;
							Vector3 clrPos = cl_slMap43.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap43.transform.localPosition = rPos;
							cl_slMap43.transform.localPosition = clrPos;
							level = 43;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap44)
						{
							Vector3 rPos = slMap44.transform.localPosition;
							Vector3 clrPos = cl_slMap44.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap44.transform.localPosition = rPos;
							cl_slMap44.transform.localPosition = clrPos;
							level = 44;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap45)
						{
							Vector3 rPos = slMap45.transform.localPosition;
							Vector3 clrPos = cl_slMap45.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap45.transform.localPosition = rPos;
							cl_slMap45.transform.localPosition = clrPos;
							level = 45;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap46)
						{
							Vector3 rPos = slMap46.transform.localPosition;
							Vector3 clrPos = cl_slMap46.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap46.transform.localPosition = rPos;
							cl_slMap46.transform.localPosition = clrPos;
							level = 46;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap47)
						{
							Vector3 rPos = slMap47.transform.localPosition;
							Vector3 clrPos = cl_slMap47.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap47.transform.localPosition = rPos;
							cl_slMap47.transform.localPosition = clrPos;
							level = 47;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap48)
						{
							Vector3 rPos = slMap48.transform.localPosition;
							Vector3 clrPos = cl_slMap48.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap48.transform.localPosition = rPos;
							cl_slMap48.transform.localPosition = clrPos;
							level = 48;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap49)
						{
							Vector3 rPos = slMap49.transform.localPosition;
							Vector3 clrPos = cl_slMap49.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap49.transform.localPosition = rPos;
							cl_slMap49.transform.localPosition = clrPos;
							level = 49;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap50)
						{
							Vector3 rPos = slMap50.transform.localPosition;
							Vector3 clrPos = cl_slMap50.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap50.transform.localPosition = rPos;
							cl_slMap50.transform.localPosition = clrPos;
							level = 50;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap51)
						{
							Vector3 rPos = slMap51.transform.localPosition;
							Vector3 clrPos = cl_slMap51.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap51.transform.localPosition = rPos;
							cl_slMap51.transform.localPosition = clrPos;
							level = 51;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap52)
						{
							Vector3 rPos = slMap52.transform.localPosition;
							Vector3 clrPos = cl_slMap52.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap52.transform.localPosition = rPos;
							cl_slMap52.transform.localPosition = clrPos;
							level = 52;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap53)
						{
							Vector3 rPos = slMap53.transform.localPosition;
							Vector3 clrPos = cl_slMap53.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap53.transform.localPosition = rPos;
							cl_slMap53.transform.localPosition = clrPos;
							level = 53;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap54)
						{
							Vector3 rPos = slMap54.transform.localPosition;
							Vector3 clrPos = cl_slMap54.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap54.transform.localPosition = rPos;
							cl_slMap54.transform.localPosition = clrPos;
							level = 54;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap55)
						{
							Vector3 rPos = slMap55.transform.localPosition;
							Vector3 clrPos = cl_slMap55.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap55.transform.localPosition = rPos;
							cl_slMap55.transform.localPosition = clrPos;
							level = 55;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap56)
						{
							Vector3 rPos = slMap56.transform.localPosition;
							Vector3 clrPos = cl_slMap56.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap56.transform.localPosition = rPos;
							cl_slMap56.transform.localPosition = clrPos;
							level = 56;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap57)
						{
							Vector3 rPos = slMap57.transform.localPosition;
							Vector3 clrPos = cl_slMap57.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap57.transform.localPosition = rPos;
							cl_slMap57.transform.localPosition = clrPos;
							level = 57;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap58)
						{
							Vector3 rPos = slMap58.transform.localPosition;
							Vector3 clrPos = cl_slMap58.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap58.transform.localPosition = rPos;
							cl_slMap58.transform.localPosition = clrPos;
							level = 58;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap59)
						{
							Vector3 rPos = slMap59.transform.localPosition;
							Vector3 clrPos = cl_slMap59.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap59.transform.localPosition = rPos;
							cl_slMap59.transform.localPosition = clrPos;
							level = 59;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap60)
						{
							Vector3 rPos = slMap60.transform.localPosition;
							Vector3 clrPos = cl_slMap60.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap60.transform.localPosition = rPos;
							cl_slMap60.transform.localPosition = clrPos;
							level = 60;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap61)
						{
							Vector3 rPos = slMap61.transform.localPosition;
							Vector3 clrPos = cl_slMap61.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap61.transform.localPosition = rPos;
							cl_slMap61.transform.localPosition = clrPos;
							level = 61;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap62)
						{
							Vector3 rPos = slMap62.transform.localPosition;
							Vector3 clrPos = cl_slMap62.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap62.transform.localPosition = rPos;
							cl_slMap62.transform.localPosition = clrPos;
							level = 62;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap63)
						{
							Vector3 rPos = slMap63.transform.localPosition;
							Vector3 clrPos = cl_slMap63.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap63.transform.localPosition = rPos;
							cl_slMap63.transform.localPosition = clrPos;
							level = 63;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap64)
						{
							Vector3 rPos = slMap64.transform.localPosition;
							Vector3 clrPos = cl_slMap64.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap64.transform.localPosition = rPos;
							cl_slMap64.transform.localPosition = clrPos;
							level = 64;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap65)
						{
							Vector3 rPos = slMap65.transform.localPosition;
							Vector3 clrPos = cl_slMap65.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap65.transform.localPosition = rPos;
							cl_slMap65.transform.localPosition = clrPos;
							level = 65;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap66)
						{
							Vector3 rPos = slMap66.transform.localPosition;
							Vector3 clrPos = cl_slMap66.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap66.transform.localPosition = rPos;
							cl_slMap66.transform.localPosition = clrPos;
							level = 66;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap67)
						{
							Vector3 rPos = slMap67.transform.localPosition;
							Vector3 clrPos = cl_slMap67.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap67.transform.localPosition = rPos;
							cl_slMap67.transform.localPosition = clrPos;
							level = 67;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap68)
						{
							Vector3 rPos = slMap68.transform.localPosition;
							Vector3 clrPos = cl_slMap68.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap68.transform.localPosition = rPos;
							cl_slMap68.transform.localPosition = clrPos;
							level = 68;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap69)
						{
							Vector3 rPos = slMap69.transform.localPosition;
							Vector3 clrPos = cl_slMap69.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap69.transform.localPosition = rPos;
							cl_slMap69.transform.localPosition = clrPos;
							level = 69;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap70)
						{
							Vector3 rPos = slMap70.transform.localPosition;
							Vector3 clrPos = cl_slMap70.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap70.transform.localPosition = rPos;
							cl_slMap70.transform.localPosition = clrPos;
							level = 70;
							selectMap = true;
						}
						if(hit.transform.gameObject == slMap71)
						{
							Vector3 rPos = slMap71.transform.localPosition;
							Vector3 clrPos = cl_slMap71.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap71.transform.localPosition = rPos;
							cl_slMap71.transform.localPosition = clrPos;
							level = 71;
							selectMap = true;
						}
						// slMap72 is the last tile. A hit on a collider that matches none of these
						// fields and none of the navigation buttons changes nothing, so its
						// release has no effect.
						if(hit.transform.gameObject == slMap72)
						{
							Vector3 rPos = slMap72.transform.localPosition;
							Vector3 clrPos = cl_slMap72.transform.localPosition;
							rPos.z = +2;
							clrPos.z = -4;
							slMap72.transform.localPosition = rPos;
							cl_slMap72.transform.localPosition = clrPos;
							level = 72;
							selectMap = true;
						}
						#region NAVIGATION
						// Navigation buttons use the same press-then-release scheme as tiles but
						// set their own flags, and the partner goes to z = -2 instead of -4. The
						// release branches restore -2 on the button and +2 on the partner, so
						// these values must stay in step with those below.
						if(hit.transform.gameObject == objNext)
						{
							// clickNext stays true across frames until an Ended touch consumes it;
							// nothing in the Began handling clears it.
							clickNext = true;
							Vector3 ShowObj1 = objNext.transform.localPosition;
							Vector3 ShowObjcl1 = objcl_Next.transform.localPosition;
							ShowObj1.z = +2;
							ShowObjcl1.z = -2;
							objNext.transform.localPosition = ShowObj1;
							objcl_Next.transform.localPosition = ShowObjcl1;
						}
						// The Two and Three variants are separate button objects with their own
						// flags. Each release branch below restores only the pair that belongs to
						// its own flag.
						if(hit.transform.gameObject == objNextTwo)
						{
							clickNextTwo = true;
							Vector3 ShowObj1 = objNextTwo.transform.localPosition;
							Vector3 ShowObjcl1 = objcl_NextTwo.transform.localPosition;
							ShowObj1.z = +2;
							ShowObjcl1.z = -2;
							objNextTwo.transform.localPosition = ShowObj1;
							objcl_NextTwo.transform.localPosition = ShowObjcl1;
						}
						if(hit.transform.gameObject == objNextThree)
						{
							clickNextThree = true;
							Vector3 ShowObj1 = objNextThree.transform.localPosition;
							Vector3 ShowObjcl1 = objcl_NextThree.transform.localPosition;
							ShowObj1.z = +2;
							ShowObjcl1.z = -2;
							objNextThree.transform.localPosition = ShowObj1;
							objcl_NextThree.transform.localPosition = ShowObjcl1;
						}
						// The Back buttons mirror the Next ones, but their release moves the
						// camera by the background width toward negative x.
						if(hit.transform.gameObject == objBack)
						{
							clickBack = true;
							Vector3 ShowObj1 = objBack.transform.localPosition;
							Vector3 ShowObjcl1 = objcl_Back.transform.localPosition;
							ShowObj1.z = +2;
							ShowObjcl1.z = -2;
							objBack.transform.localPosition = ShowObj1;
							objcl_Back.transform.localPosition = ShowObjcl1;
						}
						if(hit.transform.gameObject == objBackTwo)
						{
							clickBackTwo = true;
							Vector3 ShowObj1 = objBackTwo.transform.localPosition;
							Vector3 ShowObjcl1 = objcl_BackTwo.transform.localPosition;
							ShowObj1.z = +2;
							ShowObjcl1.z = -2;
							objBackTwo.transform.localPosition = ShowObj1;
							objcl_BackTwo.transform.localPosition = ShowObjcl1;
						}
						if(hit.transform.gameObject == objBackThree)
						{
							clickBackThree = true;
							Vector3 ShowObj1 = objBackThree.transform.localPosition;
							Vector3 ShowObjcl1 = objcl_BackThree.transform.localPosition;
							ShowObj1.z = +2;
							ShowObjcl1.z = -2;
							objBackThree.transform.localPosition = ShowObj1;
							objcl_BackThree.transform.localPosition = ShowObjcl1;
						}
						// Home sets clickHome, which the release turns into a HomeScreen load.
						// Only the Home release branch clears this flag, so a Next or Back release
						// does not cancel a pending Home press.
						if(hit.transform.gameObject == objHome)
						{
							clickHome = true;
							Vector3 ShowObj1 = objHome.transform.localPosition;
							Vector3 ShowObjcl1 = objcl_Home.transform.localPosition;
							ShowObj1.z = +2;
							ShowObjcl1.z = -2;
							objHome.transform.localPosition = ShowObj1;
							objcl_Home.transform.localPosition = ShowObjcl1;
						}
						#endregion
					}
				}
				// Release handling runs in the same touch loop as the press handling, so a tile or
				// button only acts when the finger lifts. The flags set on TouchPhase.Began carry
				// the press over to this later frame. Lifting any finger triggers whatever flag is
				// pending, even if that finger never touched the button.
				// A cancelled touch drops a pending tile press, so a later release elsewhere does not
				// start the level.
				if(touch.phase == TouchPhase.Canceled)
				{
					// Only selectMap is reset here. The navigation flags and any z swap made on
					// press are left as they are, so a pending button still acts on the next Ended
					// touch.
					selectMap = false;
				}
				// Release actions are checked in a fixed order: pending tile, Next, NextTwo,
				// NextThree, Back, BackTwo, BackThree, then Home. The tile and Home branches end
				// the loop with break; the page branches do not.
				if(touch.phase == TouchPhase.Ended)
				{
					// A pending tile takes priority over every button. The scene load and break
					// happen before any click flag is examined, so those flags stay set.
					if (selectMap == true) {
						selectMap = false;
						// This call passes no level number; the only record in this file of which
						// tile was chosen is the level field written on press.
						Application.LoadLevel("PlayScreen");
						// break leaves the foreach, so touches after this one in Input.touches are
						// not handled in this Update.
						break;
					}
					// Each page branch first clears all six page flags, so once one branch has
					// run, the later ifs see false. If fingers had pressed both Next and Back,
					// only the Next branch acts on this release.
					if(clickNext == true)
					{
						clickNextThree = false;
						clickNext = false;
						clickBack = false;
						clickNextTwo = false;
						clickBackTwo = false;
						clickBackThree = false;
						Vector3 newCameraPosition = camera.transform.localPosition;
						// Adding the background's world width moves the view one page to the
						// right. Example: with a background 12.8 units wide and the camera at x =
						// 0, the camera ends at x = 12.8, and a Back release returns it to 0.
						// bounds.size is in world units while localPosition is relative to the
						// parent, so the two match only when the camera's parent is unscaled.
						newCameraPosition.x +=  objBackground.renderer.bounds.size.x;
						camera.transform.localPosition = newCameraPosition;
						// objHome is shifted by the same width so it keeps its place on screen as
						// the camera pans. No other button's x changes in this branch.
						Vector3 ShowObj1 = objHome.transform.localPosition;
						ShowObj1.x += objBackground.renderer.bounds.size.x;
						objHome.transform.localPosition = ShowObj1;
						// Setting objNext to z = -2 and objcl_Next to z = +2 undoes the swap made
						// on press, returning the pair to its unpressed depths.
						Vector3 ShowObj2 = objNext.transform.localPosition;
						ShowObj2.z = -2;
						objNext.transform.localPosition = ShowObj2;
						Vector3 ShowObjcl1 = objcl_Next.transform.localPosition;
						ShowObjcl1.z = +2;
						objcl_Next.transform.localPosition = ShowObjcl1;
					}
					// NextTwo differs from Next only in which button pair it restores, so the
					// camera advances by the same width whichever Next button was used.
					if(clickNextTwo == true)
					{
						clickNextThree = false;
						clickNext = false;
						clickBack = false;
						clickNextTwo = false;
						clickBackTwo = false;
						clickBackThree = false;
						Vector3 newCameraPosition = camera.transform.localPosition;
						newCameraPosition.x +=  objBackground.renderer.bounds.size.x;
						camera.transform.localPosition = newCameraPosition;
						Vector3 ShowObj1 = objHome.transform.localPosition;
						ShowObj1.x += objBackground.renderer.bounds.size.x;
						objHome.transform.localPosition = ShowObj1;
						Vector3 ShowObj2 = objNextTwo.transform.localPosition;
						ShowObj2.z = -2;
						objNextTwo.transform.localPosition = ShowObj2;
						Vector3 ShowObjcl1 = objcl_NextTwo.transform.localPosition;
						ShowObjcl1.z = +2;
						objcl_NextTwo.transform.localPosition = ShowObjcl1;
					}
					// NextThree repeats the same step. No limit on the camera's x is checked here,
					// so each release of a Next button moves it one more width.
					if(clickNextThree == true)
					{
						clickNextThree = false;
						clickNext = false;
						clickBack = false;
						clickNextTwo = false;
						clickBackTwo = false;
						clickBackThree = false;
						Vector3 newCameraPosition = camera.transform.localPosition;
						newCameraPosition.x +=  objBackground.renderer.bounds.size.x;
						camera.transform.localPosition = newCameraPosition;
						Vector3 ShowObj1 = objHome.transform.localPosition;
						ShowObj1.x += objBackground.renderer.bounds.size.x;
						objHome.transform.localPosition = ShowObj1;
						Vector3 ShowObj2 = objNextThree.transform.localPosition;
						ShowObj2.z = -2;
						objNextThree.transform.localPosition = ShowObj2;
						Vector3 ShowObjcl1 = objcl_NextThree.transform.localPosition;
						ShowObjcl1.z = +2;
						objcl_NextThree.transform.localPosition = ShowObjcl1;
					}
					// Back subtracts the same width that Next adds, so one Next followed by one
					// Back returns the camera and Home to their earlier x, provided the
					// background's bounds have not changed in between.
					if(clickBack == true)
					{
						clickNextThree = false;
						clickNext = false;
						clickBack = false;
						clickNextTwo = false;
						clickBackTwo = false;
						clickBackThree = false;
						Vector3 newCameraPosition = camera.transform.localPosition;
						newCameraPosition.x -=  objBackground.renderer.bounds.size.x;
						camera.transform.localPosition = newCameraPosition;
						Vector3 ShowObj1 = objHome.transform.localPosition;
						ShowObj1.x -= objBackground.renderer.bounds.size.x;
						objHome.transform.localPosition = ShowObj1;
						// Back restores the partner before the button, the reverse of the Next
						// branches. The order has no effect because both writes finish within this
						// Update.
						Vector3 ShowObjcl1 = objcl_Back.transform.localPosition;
						ShowObjcl1.z = +2;
						objcl_Back.transform.localPosition = ShowObjcl1;
						Vector3 ShowObj2 = objBack.transform.localPosition;
						ShowObj2.z = -2;
						objBack.transform.localPosition = ShowObj2;
					}
					// BackTwo differs from Back only in the button pair it restores.
					if(clickBackTwo == true)
					{
						clickNextThree = false;
						clickNext = false;
						clickBack = false;
						clickNextTwo = false;
						clickBackTwo = false;
						clickBackThree = false;
						Vector3 newCameraPosition = camera.transform.localPosition;
						newCameraPosition.x -=  objBackground.renderer.bounds.size.x;
						camera.transform.localPosition = newCameraPosition;
						Vector3 ShowObj1 = objHome.transform.localPosition;
						ShowObj1.x -= objBackground.renderer.bounds.size.x;
						objHome.transform.localPosition = ShowObj1;
						Vector3 ShowObjcl1 = objcl_BackTwo.transform.localPosition;
						ShowObjcl1.z = +2;
						objcl_BackTwo.transform.localPosition = ShowObjcl1;
						Vector3 ShowObj2 = objBackTwo.transform.localPosition;
						ShowObj2.z = -2;
						objBackTwo.transform.localPosition = ShowObj2;
					}
					// This is the last page flag. After any page branch has run, all six page
					// flags are false whichever one was set.
					if(clickBackThree == true)
					{
						clickNextThree = false;
						clickNext = false;
						clickBack = false;
						clickNextTwo = false;
						clickBackTwo = false;
						clickBackThree = false;
						Vector3 newCameraPosition = camera.transform.localPosition;
						newCameraPosition.x -=  objBackground.renderer.bounds.size.x;
						camera.transform.localPosition = newCameraPosition;
						Vector3 ShowObj1 = objHome.transform.localPosition;
						ShowObj1.x -= objBackground.renderer.bounds.size.x;
						objHome.transform.localPosition = ShowObj1;
						Vector3 ShowObjcl1 = objcl_BackThree.transform.localPosition;
						ShowObjcl1.z = +2;
						objcl_BackThree.transform.localPosition = ShowObjcl1;
						Vector3 ShowObj2 = objBackThree.transform.localPosition;
						ShowObj2.z = -2;
						objBackThree.transform.localPosition = ShowObj2;
					}
					#region NAVIGATION
					// Home is checked after the page branches and they do not clear it, so a Home
					// press still loads HomeScreen even when a page move ran earlier in this same
					// release.
					if(clickHome == true)
					{
						// The flag is cleared before the load, so it cannot fire again if Update
						// runs once more before the scene changes.
						clickHome = false;
						Application.LoadLevel("HomeScreen");
						// break stops handling the remaining touches of this frame, as the tile
						// branch does.
						break;
					}
					#endregion
				}
			}
		}
	}
}
