/*
 * Lays out the level select as four side-by-side pages, each a grid of 6 columns by 3 rows, 72
 * levels in all, on whatever screen size is running. Start clones the background, button,
 * pressed-copy, padlock, home, next and back templates held in the class's fields and scales each
 * by the screen-to-layout ratio. It places each one from sizes and positions read off objects
 * placed earlier, so later placements depend on earlier ones. Page 1 is computed, pages 2 to 4
 * copy it shifted by whole panel widths, and the three objects of a slot differ only in depth. The
 * saved Stage value then decides which padlocks are removed.
 */
using UnityEngine;


public partial class SelectLevelScreenControl : MonoBehaviour {
	
	
	/// <summary>
	/// Start builds the whole screen once. Every later step reads positions and renderer bounds of
	/// objects made earlier in this method, so the order of the blocks matters.
	/// </summary>
	void Start () 
	{
		
		// Index i of listMap and of listMapLock both stand for level i+1. The unlock loop at the
		// end depends on both lists being filled in the same level order.
		listMap = new System.Collections.Generic.List<GameObject>();
		// Both lists are created here, before any objects exist. Each is filled only after all 72
		// objects of its kind have been placed.
		listMapLock= new System.Collections.Generic.List<GameObject>();
		// The four background panels come from the same prefab. They are placed side by side, one
		// per page of 18 levels.
		objBackground = (GameObject)Instantiate (bg);
		// Instantiate returns Object, hence the casts. The four panels are separate clones of bg,
		// so moving or scaling one leaves the others unchanged.
		objBackgroundTwo = (GameObject)Instantiate (bg);
		objBackgroundThree = (GameObject)Instantiate (bg);
		objBackgroundFour = (GameObject)Instantiate(bg);
		
		// The layout is authored for an 800x480 screen and stretched to the real one. For example,
		// a 1600x960 screen gives a scale of (2, 2), and a 1280x720 screen gives (1.6, 1.5).
		Vector2 scale = new Vector2(Screen.width / ConstCommon.tagetScreenWidth, Screen.height / ConstCommon.tagetScreenHeight);
		
		// Panel 1 goes to the position field, but the grid below measures from x = 0, not from
		// position. The buttons line up over panel 1 only while position.x is 0.
		objBackground.transform.localPosition = position;
		// The backgrounds keep z from position, while the buttons use -2, +2 and -4. That keeps
		// the buttons on their own depth layers apart from the panel.
		objBackground.transform.localScale = new Vector2(1f * scale.x, 1f * scale.y);
		
		// The step to each next panel is the width of the first panel after scaling. Scale must be
		// applied before this bounds read, or the panels would be spaced at the unscaled width.
		Vector3 toBgTwo = objBackground.transform.localPosition;
		// Take the 800 by 480 panel that Scenes builds, which is 8 units wide at 100 pixels per
		// unit, and a screen scale of 1. This adds 8, putting panel 2 at position.x + 8.
		toBgTwo.x += objBackground.renderer.bounds.size.x ;
		
		
		// Panel 2 starts exactly where panel 1 ends, so in the example the panels meet edge to
		// edge with no gap and no overlap.
		objBackgroundTwo.transform.localPosition = toBgTwo;
		// Each later panel gets its scale after its position. That order is harmless because
		// nothing reads the bounds of panel 2, 3 or 4.
		objBackgroundTwo.transform.localScale = new Vector2(1f * scale.x, 1f * scale.y);
		
		// Panel 3 starts from panel 2's position, so the steps accumulate: position.x + 16 in the
		// 8-unit example.
		Vector3 toBgThree = objBackgroundTwo.transform.localPosition;
		// All steps use the first panel's width, so the panels stay evenly spaced only while all
		// four share the same scale.
		toBgThree.x += objBackground.renderer.bounds.size.x ;
		
		
		objBackgroundThree.transform.localPosition = toBgThree;
		objBackgroundThree.transform.localScale = new Vector2(1f * scale.x, 1f * scale.y);
		
		// Panel 4 lands at position.x + 24 in the same example. It is the panel behind levels 55
		// to 72.
		Vector3 toBgFour = objBackgroundThree.transform.localPosition;
		toBgFour.x += objBackground.renderer.bounds.size.x ;
		
		
		objBackgroundFour.transform.localPosition = toBgFour;
		objBackgroundFour.transform.localScale = new Vector2(1f * scale.x, 1f * scale.y);
		
		
		// This gives 100 pixels per world unit, with the half-height in units. For example, a
		// 480-pixel-high screen gives orthographicSize 2.4, so the top of the view is at y = 2.4.
		camera.orthographicSize = Screen.height / 100f / 2;
		 // Both factors are in button sizes, not world units. tempX sets how far the first column
		 // sits right of the left edge, and tempY sets how far the first row sits below the top of
		 // the view.
		 float tempX = 1.6f;
		// Take a button 0.7 units high, as Scenes' 70-pixel placeholder gives, and
		// orthographicSize 2.4. tempY then places row 1 at 2.4 - 0.7 × 2.3 = 0.79.
		float tempY = 2.3f;
		// map1 to map72 and cl_map1 to cl_map72 are the templates Scenes registers under those
		// names and Wire fills into these fields. Each template is cloned exactly once.
		slMap1 = (GameObject)Instantiate (map1);
		
		// Every button, pressed copy and padlock gets this same x/y scale with z fixed at 0.6.
		// That keeps the three layers of a slot the same size so they overlap exactly.
		slMap1.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		
		// Level 1 anchors the whole grid. Its x is half a panel width left of x = 0 plus 1.6
		// button widths. Its y is the top of the view minus 2.3 button heights.
		slMap1.transform.localPosition = new Vector3(1f * ((0 - objBackground.renderer.bounds.size.x/2) + (slMap1.renderer.bounds.size.x * tempX)), camera.orthographicSize - (slMap1.renderer.bounds.size.y * tempY), -2);
		
		// The button width is taken from the map1 prefab and then scaled by hand, not from the
		// placed slMap1. Both agree only while the prefab itself is at scale 1.
		sizeMap1 = map1.renderer.bounds.size.x * (Screen.width / ConstCommon.tagetScreenWidth);
		// The horizontal gap between buttons is a third of a button width, so one column step is
		// 4/3 of a width. For example, a 0.9-unit button gives a gap of 0.3 and a step of 1.2.
		gapMap1=sizeMap1/3;
		
		// Width and height both come from the unscaled template times their own scale factor. On a
		// screen whose aspect differs from 800 by 480, the column and row steps therefore stretch
		// by different amounts.
		sizeMap1Y= map1.renderer.bounds.size.y * (Screen.height / ConstCommon.tagetScreenHeight);
		// The vertical gap is a fifth of a button height, so one row step is 1.2 heights. For
		// example, a 0.8-unit button gives a gap of 0.16 and a step of 0.96.
		gapMap1Y=sizeMap1Y/5;
		
		// Row 1 of page 1 holds levels 1 to 6. Each one is placed one column step right of the
		// level before it, so each needs the previous button already positioned.
		slMap2 = (GameObject)Instantiate (map2);

		// In the example, level 1 sits at x = -4 + 0.7 × 1.6 = -2.88 and one column step is 0.7 +
		// 0.7/3 ≈ 0.933. Level 2 therefore lands at about -1.947.
		slMap2.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// transform.position and localPosition are used interchangeably here. That holds because
		// every instance is created without a parent.
		slMap2.transform.localPosition = new Vector3( slMap1.transform.position.x + sizeMap1 + gapMap1,camera.orthographicSize - (slMap1.renderer.bounds.size.y * tempY),-2);
		
		
		slMap3 = (GameObject)Instantiate (map3);
		slMap3.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Level 3 lands at about -1.013 in the example. Every row-1 button repeats level 1's y
		// formula, giving 0.79, rather than reading level 1's y.
		slMap3.transform.localPosition = new Vector3( slMap2.transform.position.x + sizeMap1 + gapMap1,camera.orthographicSize - (slMap1.renderer.bounds.size.y * tempY),-2);
		
		
		slMap4 = (GameObject)Instantiate (map4);
		slMap4.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Level 4 lands at about -0.08, just left of the centre of panel 1.
		slMap4.transform.localPosition = new Vector3( slMap3.transform.position.x + sizeMap1 + gapMap1,camera.orthographicSize - (slMap1.renderer.bounds.size.y * tempY),-2);
		
		
		slMap5 = (GameObject)Instantiate (map5);
		slMap5.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Level 5 lands at about 0.853 in the example. Each x reads the button placed just before
		// it, so an error in one column shifts every column after it.
		slMap5.transform.localPosition = new Vector3( slMap4.transform.position.x + sizeMap1 + gapMap1,camera.orthographicSize - (slMap1.renderer.bounds.size.y * tempY),-2);
		
		
		
		slMap6 = (GameObject)Instantiate (map6);
		slMap6.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Level 6 closes row 1 at about 1.787. Its right edge at 1.787 + 0.35 ≈ 2.14 stays well
		// inside the panel's right edge at 4, so six columns fit with room to spare.
		slMap6.transform.localPosition = new Vector3( slMap5.transform.position.x + sizeMap1 + gapMap1,camera.orthographicSize - (slMap1.renderer.bounds.size.y * tempY),-2);
		
		
		
		// Level 7 starts row 2. It goes back to the left column and sits one row step below level
		// 1.
		slMap7 = (GameObject)Instantiate (map7);
		slMap7.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// In the example the y is 0.79 - 0.7 - 0.14 = -0.05, one row step of 0.84 below level 1.
		// The x repeats level 1's formula and gives -2.88.
		slMap7.transform.localPosition = new Vector3(1f * ((0 - objBackground.renderer.bounds.size.x/2) + (slMap1.renderer.bounds.size.x * tempX)),slMap1.transform.position.y - sizeMap1Y- gapMap1Y,-2);
		
		
		slMap8 = (GameObject)Instantiate (map8);
		slMap8.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Levels 8 to 12 take the y of level 7, so the whole row follows level 7 if it is moved.
		slMap8.transform.localPosition = new Vector3( slMap7.transform.position.x + sizeMap1 + gapMap1,slMap7.transform.position.y,-2);
		
		slMap9 = (GameObject)Instantiate (map9);
		slMap9.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Level 9 reads level 8's x, which read level 7's. Row 2's columns chain from level 7 the
		// same way row 1's chain from level 1.
		slMap9.transform.localPosition = new Vector3( slMap8.transform.position.x + sizeMap1 + gapMap1,slMap7.transform.position.y,-2);
		
		slMap10 = (GameObject)Instantiate (map10);
		slMap10.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Level 10 lands at about -0.08 in the example, the same x as level 4, because both rows
		// start at -2.88 and use the same step.
		slMap10.transform.localPosition = new Vector3( slMap9.transform.position.x + sizeMap1 + gapMap1,slMap7.transform.position.y,-2);
		
		
		slMap11 = (GameObject)Instantiate (map11);
		slMap11.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Level 11 lands at about 0.853, under level 5.
		slMap11.transform.localPosition = new Vector3( slMap10.transform.position.x + sizeMap1 + gapMap1,slMap7.transform.position.y,-2);
		
		
		slMap12 = (GameObject)Instantiate (map12);
		slMap12.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Level 12 ends row 2 at about 1.787, directly under level 6.
		slMap12.transform.localPosition = new Vector3( slMap11.transform.position.x + sizeMap1 + gapMap1,slMap7.transform.position.y,-2);
		
		// Level 13 starts row 3, one row step below level 7. Page 1 is 6 columns by 3 rows, which
		// gives 18 levels.
		slMap13 = (GameObject)Instantiate (map13);
		slMap13.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// In the example the y is -0.05 - 0.84 = -0.89, two row steps below level 1.
		slMap13.transform.localPosition = new Vector3(1f * ((0 - objBackground.renderer.bounds.size.x/2) + (slMap1.renderer.bounds.size.x * tempX)),slMap7.transform.position.y - sizeMap1Y- gapMap1Y,-2);
		
		slMap14 = (GameObject)Instantiate (map14);
		slMap14.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// In row 3 the x comes from the row-2 button in the same column chain, not from the row-3
		// neighbour. For example, level 14 uses level 7's x. Both give the same column positions
		// because rows start at the same x.
		slMap14.transform.localPosition = new Vector3( slMap7.transform.position.x + sizeMap1 + gapMap1,slMap13.transform.position.y,-2);
		
		slMap15 = (GameObject)Instantiate (map15);
		slMap15.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Level 15 takes level 8's x plus one step, so it lands in column 3, under level 9.
		slMap15.transform.localPosition = new Vector3( slMap8.transform.position.x + sizeMap1 + gapMap1,slMap13.transform.position.y,-2);
		
		slMap16 = (GameObject)Instantiate (map16);
		slMap16.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Level 16 follows level 9 into column 4, under level 10, at about -0.08.
		slMap16.transform.localPosition = new Vector3( slMap9.transform.position.x + sizeMap1 + gapMap1,slMap13.transform.position.y,-2);
		
		slMap17 = (GameObject)Instantiate (map17);
		slMap17.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Level 17 follows level 10 into column 5, at about 0.853.
		slMap17.transform.localPosition = new Vector3( slMap10.transform.position.x + sizeMap1 + gapMap1,slMap13.transform.position.y,-2);
		
		slMap18 = (GameObject)Instantiate (map18);
		slMap18.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Level 18 comes from level 11 and fills column 6, ending page 1 at about (1.787, -0.89)
		// in the example.
		slMap18.transform.localPosition = new Vector3( slMap11.transform.position.x + sizeMap1 + gapMap1,slMap13.transform.position.y,-2);
		
		// Pages 2 to 4 are not laid out from scratch. Level n for n from 19 to 72 copies the
		// position of level n-18 and moves it right by one panel width, so later pages repeat page
		// 1's grid.
		Vector3 fromSlMap1 =slMap1.transform.localPosition ;
		// The shift uses the first panel's scaled width, the same step used between the
		// backgrounds. That keeps each page's grid over its own panel.
		fromSlMap1.x += objBackground.renderer.bounds.size.x;
		
		// Level 19 is cloned after its position has been computed from level 1. Its scale is set
		// before the copied position, but neither step reads the other.
		slMap19 = (GameObject)Instantiate (map19);
		slMap19.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Level 19 copies level 1. It keeps level 1's y and its z of -2.
		slMap19.transform.localPosition=fromSlMap1;
		
		Vector3 fromSlMap2 =slMap2.transform.localPosition ;
		// Level 20 gets level 2's x plus 8 in the example: -1.947 + 8 ≈ 6.053. That is the same
		// spot on panel 2 as level 2 has on panel 1.
		fromSlMap2.x += objBackground.renderer.bounds.size.x;
		
		slMap20 = (GameObject)Instantiate (map20);
		slMap20.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// The copy carries level 2's y and z unchanged, so level 20 sits in row 1 at depth -2,
		// like its source.
		slMap20.transform.localPosition=fromSlMap2;
		
		Vector3 fromSlMap3 =slMap3.transform.localPosition ;
		// Level 21 comes from level 3: about -1.013 + 8 ≈ 6.987.
		fromSlMap3.x += objBackground.renderer.bounds.size.x;
		
		slMap21 = (GameObject)Instantiate (map21);
		slMap21.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap21.transform.localPosition=fromSlMap3;
		
		Vector3 fromSlMap4 =slMap4.transform.localPosition ;
		// Level 22 comes from level 4: -0.08 + 8 = 7.92, near the centre of panel 2, which is at x
		// = 8 in the example.
		fromSlMap4.x += objBackground.renderer.bounds.size.x;
		
		slMap22 = (GameObject)Instantiate (map22);
		slMap22.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap22.transform.localPosition=fromSlMap4;
		
		Vector3 fromSlMap5 =slMap5.transform.localPosition ;
		// Level 23 comes from level 5, at about 8.853.
		fromSlMap5.x += objBackground.renderer.bounds.size.x;
		
		slMap23 = (GameObject)Instantiate (map23);
		slMap23.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap23.transform.localPosition=fromSlMap5;
		
		Vector3 fromSlMap6 =slMap6.transform.localPosition ;
		// Level 24 comes from level 6 and closes row 1 of page 2 at about 9.787.
		fromSlMap6.x += objBackground.renderer.bounds.size.x;
		
		slMap24 = (GameObject)Instantiate (map24);
		slMap24.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap24.transform.localPosition=fromSlMap6;
		
		Vector3 fromSlMap7 =slMap7.transform.localPosition ;
		// Level 25 starts row 2 of page 2: level 7's (-2.88, -0.05) becomes (5.12, -0.05).
		fromSlMap7.x += objBackground.renderer.bounds.size.x;
		
		slMap25 = (GameObject)Instantiate (map25);
		slMap25.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// The y of every page-2 button comes only from its page-1 source. Moving a page-1 row
		// therefore moves the same row on every later page.
		slMap25.transform.localPosition=fromSlMap7;
		
		Vector3 fromSlMap8 =slMap8.transform.localPosition ;
		fromSlMap8.x += objBackground.renderer.bounds.size.x;
		
		slMap26 = (GameObject)Instantiate (map26);
		slMap26.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap26.transform.localPosition=fromSlMap8;
		
		Vector3 fromSlMap9 =slMap9.transform.localPosition ;
		// Level 27 comes from level 9 and sits in column 3 of row 2, at about 6.987.
		fromSlMap9.x += objBackground.renderer.bounds.size.x;
		
		slMap27 = (GameObject)Instantiate (map27);
		slMap27.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap27.transform.localPosition=fromSlMap9;
		
		Vector3 fromSlMap10 =slMap10.transform.localPosition ;
		// Level 28 comes from level 10, column 4 of row 2, at about 7.92.
		fromSlMap10.x += objBackground.renderer.bounds.size.x;
		
		slMap28 = (GameObject)Instantiate (map28);
		slMap28.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap28.transform.localPosition=fromSlMap10 ;
		
		Vector3 fromSlMap11 =slMap11.transform.localPosition ;
		// Level 29 comes from level 11, column 5 of row 2, at about 8.853.
		fromSlMap11.x += objBackground.renderer.bounds.size.x;
		
		slMap29 = (GameObject)Instantiate (map29);
		slMap29.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap29.transform.localPosition=fromSlMap11;
		
		Vector3 fromSlMap12 =slMap12.transform.localPosition ;
		// Level 30 comes from level 12 and ends row 2 of page 2 at about 9.787.
		fromSlMap12.x += objBackground.renderer.bounds.size.x;
		
		slMap30 = (GameObject)Instantiate (map30);
		slMap30.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap30.transform.localPosition=fromSlMap12;
		
		Vector3 fromSlMap13 =slMap13.transform.localPosition ;
		// Level 31 starts row 3 of page 2 from level 13: (-2.88, -0.89) becomes (5.12, -0.89).
		fromSlMap13.x += objBackground.renderer.bounds.size.x;
		
		slMap31 = (GameObject)Instantiate (map31);
		slMap31.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap31.transform.localPosition=fromSlMap13;
		
		Vector3 fromSlMap14 =slMap14.transform.localPosition ;
		// Level 32 comes from level 14, which took its own x from level 7. The shift adds 8 to
		// whatever that chain produced.
		fromSlMap14.x += objBackground.renderer.bounds.size.x;
		
		slMap32 = (GameObject)Instantiate (map32);
		slMap32.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap32.transform.localPosition=fromSlMap14;
		
		Vector3 fromSlMap15 =slMap15.transform.localPosition ;
		// Level 33 comes from level 15, column 3 of row 3, at about 6.987.
		fromSlMap15.x += objBackground.renderer.bounds.size.x;
		
		slMap33 = (GameObject)Instantiate (map33);
		slMap33.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap33.transform.localPosition=fromSlMap15;
		
		Vector3 fromSlMap16 =slMap16.transform.localPosition ;
		// Level 34 comes from level 16, column 4 of row 3, at about 7.92.
		fromSlMap16.x += objBackground.renderer.bounds.size.x;
		
		
		slMap34 = (GameObject)Instantiate (map34);
		slMap34.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap34.transform.localPosition=fromSlMap16;
		
		Vector3 fromSlMap17 =slMap17.transform.localPosition ;
		// Level 35 comes from level 17, column 5 of row 3, at about 8.853.
		fromSlMap17.x += objBackground.renderer.bounds.size.x;
		
		
		slMap35 = (GameObject)Instantiate (map35);
		slMap35.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap35.transform.localPosition=fromSlMap17;
		
		Vector3 fromSlMap18 =slMap18.transform.localPosition ;
		// Level 36 comes from level 18 and ends page 2 at about (9.787, -0.89) in the example.
		fromSlMap18.x += objBackground.renderer.bounds.size.x;
		
		slMap36 = (GameObject)Instantiate (map36);
		slMap36.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Every page-1 and page-2 button now exists. The page-3 block below reads page-2
		// positions, so it must come after this point.
		slMap36.transform.localPosition=fromSlMap18;
		
		// From here on, the source button is itself a copy from an earlier page. For example,
		// level 37 comes from level 19, which came from level 1. So page 3 sits two panel widths
		// from page 1.
		Vector3 fromSlMap19 =slMap19.transform.localPosition ;
		// Level 37 gets level 19's x of 5.12 plus 8, which is 13.12 in the example.
		fromSlMap19.x += objBackground.renderer.bounds.size.x;
		
		slMap37 = (GameObject)Instantiate (map37);
		slMap37.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Level 37 keeps row 1's y of 0.79 and z of -2, both handed down unchanged from level 1
		// through level 19.
		slMap37.transform.localPosition=fromSlMap19;
		
		Vector3 fromSlMap20 =slMap20.transform.localPosition ;
		// Level 38 comes from level 20: about 6.053 + 8 ≈ 14.053.
		fromSlMap20.x += objBackground.renderer.bounds.size.x;
		
		slMap38 = (GameObject)Instantiate (map38);
		slMap38.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap38.transform.localPosition=fromSlMap20;
		
		Vector3 fromSlMap21 =slMap21.transform.localPosition ;
		// Level 39 comes from level 21, at about 14.987.
		fromSlMap21.x += objBackground.renderer.bounds.size.x;
		
		slMap39 = (GameObject)Instantiate (map39);
		slMap39.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap39.transform.localPosition=fromSlMap21;
		
		Vector3 fromSlMap22 =slMap22.transform.localPosition ;
		// Level 40 comes from level 22: 7.92 + 8 = 15.92, near panel 3's centre at 16.
		fromSlMap22.x += objBackground.renderer.bounds.size.x;
		
		slMap40 = (GameObject)Instantiate (map40);
		slMap40.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap40.transform.localPosition=fromSlMap22;
		
		Vector3 fromSlMap23 =slMap23.transform.localPosition ;
		// Levels 41 and 42 come from levels 23 and 24 and end row 1 of page 3 at about 17.787.
		fromSlMap23.x += objBackground.renderer.bounds.size.x;
		
		slMap41 = (GameObject)Instantiate (map41);
		slMap41.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap41.transform.localPosition=fromSlMap23;
		
		Vector3 fromSlMap24 =slMap24.transform.localPosition ;
		fromSlMap24.x += objBackground.renderer.bounds.size.x;

		slMap42 = (GameObject)Instantiate (map42);
		slMap42.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap42.transform.localPosition=fromSlMap24;
		
		Vector3 fromSlMap25 =slMap25.transform.localPosition ;
		// Level 43 starts row 2 of page 3 at about (13.12, -0.05).
		fromSlMap25.x += objBackground.renderer.bounds.size.x;
		
		slMap43 = (GameObject)Instantiate (map43);
		slMap43.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap43.transform.localPosition=fromSlMap25;
		
		Vector3 fromSlMap26 =slMap26.transform.localPosition ;
		fromSlMap26.x += objBackground.renderer.bounds.size.x;
		
		slMap44 = (GameObject)Instantiate (map44);
		slMap44.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap44.transform.localPosition=fromSlMap26;
		
		Vector3 fromSlMap27 =slMap27.transform.localPosition ;
		// Level 45 comes from level 27, column 3 of row 2, at about 14.987.
		fromSlMap27.x += objBackground.renderer.bounds.size.x;
		
		slMap45 = (GameObject)Instantiate (map45);
		slMap45.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap45.transform.localPosition=fromSlMap27;
		
		Vector3 fromSlMap28 =slMap28.transform.localPosition ;
		fromSlMap28.x += objBackground.renderer.bounds.size.x;
		
		slMap46 = (GameObject)Instantiate (map46);
		slMap46.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap46.transform.localPosition=fromSlMap28;
		
		Vector3 fromSlMap29 =slMap29.transform.localPosition ;
		// Level 47 comes from level 29, column 5 of row 2, at about 16.853.
		fromSlMap29.x += objBackground.renderer.bounds.size.x;
		
		slMap47 = (GameObject)Instantiate (map47);
		slMap47.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap47.transform.localPosition=fromSlMap29;
		
		Vector3 fromSlMap30 =slMap30.transform.localPosition ;
		// Level 48 comes from level 30 and closes row 2 of page 3 at about 17.787.
		fromSlMap30.x += objBackground.renderer.bounds.size.x;
		
		slMap48 = (GameObject)Instantiate (map48);
		slMap48.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap48.transform.localPosition=fromSlMap30;
		
		Vector3 fromSlMap31 =slMap31.transform.localPosition ;
		// Level 49 starts row 3 of page 3 at about (13.12, -0.89).
		fromSlMap31.x += objBackground.renderer.bounds.size.x;
		
		slMap49 = (GameObject)Instantiate (map49);
		slMap49.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap49.transform.localPosition=fromSlMap31;
		
		Vector3 fromSlMap32 =slMap32.transform.localPosition ;
		fromSlMap32.x += objBackground.renderer.bounds.size.x;
		
		slMap50 = (GameObject)Instantiate (map50);
		slMap50.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap50.transform.localPosition=fromSlMap32;
		
		Vector3 fromSlMap33 =slMap33.transform.localPosition ;
		// Level 51 comes from level 33, column 3 of row 3.
		fromSlMap33.x += objBackground.renderer.bounds.size.x;
		
		slMap51 = (GameObject)Instantiate (map51);
		slMap51.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap51.transform.localPosition=fromSlMap33;
		
		Vector3 fromSlMap34 =slMap34.transform.localPosition ;
		fromSlMap34.x += objBackground.renderer.bounds.size.x;
		
		slMap52 = (GameObject)Instantiate (map52);
		slMap52.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap52.transform.localPosition=fromSlMap34;
		
		Vector3 fromSlMap35 =slMap35.transform.localPosition ;
		// Level 53 comes from level 35, column 5 of row 3, at about 16.853.
		fromSlMap35.x += objBackground.renderer.bounds.size.x;
		
		slMap53 = (GameObject)Instantiate (map53);
		slMap53.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap53.transform.localPosition=fromSlMap35;
		
		Vector3 fromSlMap36 =slMap36.transform.localPosition ;
		// Level 54 comes from level 36 and ends page 3 at about (17.787, -0.89) in the example.
		fromSlMap36.x += objBackground.renderer.bounds.size.x;
		
		slMap54 = (GameObject)Instantiate (map54);
		slMap54.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Page 3 is complete here. Page 4 below reads these page-3 positions, so this block must
		// come first.
		slMap54.transform.localPosition=fromSlMap36;
		
		Vector3 fromSlMap37 =slMap37.transform.localPosition ;
		// Level 55 opens page 4 from level 37: 13.12 + 8 = 21.12, three panel widths from level
		// 1's -2.88.
		fromSlMap37.x += objBackground.renderer.bounds.size.x;
		
		slMap55 = (GameObject)Instantiate (map55);
		slMap55.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap55.transform.localPosition=fromSlMap37;
		
		Vector3 fromSlMap38 =slMap38.transform.localPosition ;
		// Level 56 comes from level 38, at about 22.053.
		fromSlMap38.x += objBackground.renderer.bounds.size.x;
		
		slMap56 = (GameObject)Instantiate (map56);
		slMap56.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap56.transform.localPosition=fromSlMap38;
		
		Vector3 fromSlMap39 =slMap39.transform.localPosition ;
		fromSlMap39.x += objBackground.renderer.bounds.size.x;
		
		slMap57 = (GameObject)Instantiate (map57);
		slMap57.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap57.transform.localPosition=fromSlMap39;
		
		Vector3 fromSlMap40 =slMap40.transform.localPosition ;
		// Level 58 comes from level 40: 15.92 + 8 = 23.92, near panel 4's centre at 24 in the
		// example.
		fromSlMap40.x += objBackground.renderer.bounds.size.x;
		
		slMap58 = (GameObject)Instantiate (map58);
		slMap58.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap58.transform.localPosition=fromSlMap40;
		
		Vector3 fromSlMap41 =slMap41.transform.localPosition ;
		fromSlMap41.x += objBackground.renderer.bounds.size.x;
		
		slMap59 = (GameObject)Instantiate (map59);
		slMap59.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap59.transform.localPosition=fromSlMap41;
		
		Vector3 fromSlMap42 =slMap42.transform.localPosition ;
		// Level 60 comes from level 42 and ends row 1 of page 4 at about 25.787.
		fromSlMap42.x += objBackground.renderer.bounds.size.x;
		
		slMap60 = (GameObject)Instantiate (map60);
		slMap60.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap60.transform.localPosition=fromSlMap42;
		
		Vector3 fromSlMap43 =slMap43.transform.localPosition ;
		// Level 61 starts row 2 of page 4 at about (21.12, -0.05).
		fromSlMap43.x += objBackground.renderer.bounds.size.x;
		
		slMap61 = (GameObject)Instantiate (map61);
		slMap61.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap61.transform.localPosition=fromSlMap43;
		
		Vector3 fromSlMap44 =slMap44.transform.localPosition ;
		fromSlMap44.x += objBackground.renderer.bounds.size.x;
		
		slMap62 = (GameObject)Instantiate (map62);
		slMap62.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap62.transform.localPosition=fromSlMap44;
		
		Vector3 fromSlMap45 =slMap45.transform.localPosition ;
		fromSlMap45.x += objBackground.renderer.bounds.size.x;
		
		slMap63 = (GameObject)Instantiate (map63);
		slMap63.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap63.transform.localPosition=fromSlMap45;
		
		Vector3 fromSlMap46 =slMap46.transform.localPosition ;
		// Level 64 comes from level 46, column 4 of row 2, at about 23.92.
		fromSlMap46.x += objBackground.renderer.bounds.size.x;
		
		slMap64 = (GameObject)Instantiate (map64);
		slMap64.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap64.transform.localPosition=fromSlMap46;
		
		Vector3 fromSlMap47 =slMap47.transform.localPosition ;
		fromSlMap47.x += objBackground.renderer.bounds.size.x;
		
		slMap65 = (GameObject)Instantiate (map65);
		slMap65.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap65.transform.localPosition=fromSlMap47;
		
		Vector3 fromSlMap48 =slMap48.transform.localPosition ;
		// Level 66 comes from level 48 and ends row 2 of page 4.
		fromSlMap48.x += objBackground.renderer.bounds.size.x;
		
		slMap66 = (GameObject)Instantiate (map66);
		slMap66.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap66.transform.localPosition=fromSlMap48;
		
		Vector3 fromSlMap49 =slMap49.transform.localPosition ;
		// Level 67 starts row 3 of page 4 at about (21.12, -0.89).
		fromSlMap49.x += objBackground.renderer.bounds.size.x;
		
		slMap67 = (GameObject)Instantiate (map67);
		slMap67.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap67.transform.localPosition=fromSlMap49;
		
		Vector3 fromSlMap50 =slMap50.transform.localPosition ;
		fromSlMap50.x += objBackground.renderer.bounds.size.x;
		
		slMap68 = (GameObject)Instantiate (map68);
		slMap68.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap68.transform.localPosition=fromSlMap50;
		
		Vector3 fromSlMap51 =slMap51.transform.localPosition ;
		fromSlMap51.x += objBackground.renderer.bounds.size.x;
		
		slMap69 = (GameObject)Instantiate (map69);
		slMap69.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap69.transform.localPosition=fromSlMap51;
		
		Vector3 fromSlMap52 =slMap52.transform.localPosition ;
		// Level 70 comes from level 52, column 4 of row 3.
		fromSlMap52.x += objBackground.renderer.bounds.size.x;
		
		slMap70 = (GameObject)Instantiate (map70);
		slMap70.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap70.transform.localPosition=fromSlMap52;
		
		Vector3 fromSlMap53 =slMap53.transform.localPosition ;
		fromSlMap53.x += objBackground.renderer.bounds.size.x;
		
		slMap71 = (GameObject)Instantiate (map71);
		slMap71.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		slMap71.transform.localPosition=fromSlMap53;
		
		Vector3 fromSlMap54 =slMap54.transform.localPosition ;
		// Level 72 comes from level 54 and is the last slot: the bottom-right of page 4, at about
		// (25.787, -0.89) in the example.
		fromSlMap54.x += objBackground.renderer.bounds.size.x;
		
		slMap72 = (GameObject)Instantiate (map72);
		slMap72.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Each page-4 x is its page-1 source plus three panel widths, built up through three
		// separate additions of the same width.
		slMap72.transform.localPosition=fromSlMap54;
		
		
		// The add order defines the level index the unlock loop uses. It must stay 1 to 72 in
		// sequence.
		listMap.Add(slMap1);
		// Indices 0 to 17 are page 1, 18 to 35 page 2, 36 to 53 page 3 and 54 to 71 page 4.
		listMap.Add(slMap2);
		listMap.Add(slMap3);
		listMap.Add(slMap4);
		listMap.Add(slMap5);
		listMap.Add(slMap6);
		listMap.Add(slMap7);
		listMap.Add(slMap8);
		listMap.Add(slMap9);
		listMap.Add(slMap10);
		listMap.Add(slMap11);
		listMap.Add(slMap12);
		listMap.Add(slMap13);
		listMap.Add(slMap14);
		listMap.Add(slMap15);
		listMap.Add(slMap16);
		listMap.Add(slMap17);
		listMap.Add(slMap18);
		// Index 18 is level 19, the first button of page 2. A saved Stage of 19 or more unlocks
		// it.
		listMap.Add(slMap19);
		listMap.Add(slMap20);
		listMap.Add(slMap21);
		listMap.Add(slMap22);
		listMap.Add(slMap23);
		listMap.Add(slMap24);
		listMap.Add(slMap25);
		listMap.Add(slMap26);
		listMap.Add(slMap27);
		listMap.Add(slMap28);
		listMap.Add(slMap29);
		listMap.Add(slMap30);
		listMap.Add(slMap31);
		listMap.Add(slMap32);
		listMap.Add(slMap33);
		listMap.Add(slMap34);
		listMap.Add(slMap35);
		listMap.Add(slMap36);
		// Index 36 is level 37, which opens page 3. It unlocks once Stage reaches 37.
		listMap.Add(slMap37);
		listMap.Add(slMap38);
		listMap.Add(slMap39);
		listMap.Add(slMap40);
		listMap.Add(slMap41);
		listMap.Add(slMap42);
		listMap.Add(slMap43);
		listMap.Add(slMap44);
		listMap.Add(slMap45);
		listMap.Add(slMap46);
		listMap.Add(slMap47);
		listMap.Add(slMap48);
		listMap.Add(slMap49);
		listMap.Add(slMap50);
		listMap.Add(slMap51);
		listMap.Add(slMap52);
		listMap.Add(slMap53);
		listMap.Add(slMap54);
		// Index 54 is level 55, which opens page 4.
		listMap.Add(slMap55);
		listMap.Add(slMap56);
		listMap.Add(slMap57);
		listMap.Add(slMap58);
		listMap.Add(slMap59);
		listMap.Add(slMap60);
		listMap.Add(slMap61);
		listMap.Add(slMap62);
		listMap.Add(slMap63);
		listMap.Add(slMap64);
		listMap.Add(slMap65);
		listMap.Add(slMap66);
		listMap.Add(slMap67);
		listMap.Add(slMap68);
		listMap.Add(slMap69);
		listMap.Add(slMap70);
		listMap.Add(slMap71);
		// With 72 entries, the highest index is 71, which is level 72.
		listMap.Add(slMap72);
		
		//---------------------------------------------------
		cl_slMap1 = (GameObject)Instantiate (cl_map1);
		// The copies get the same scale as the buttons so that they line up exactly underneath.
		cl_slMap1.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		
		// The pressed copy of level 1 recomputes level 1's x and y with the same formula instead
		// of copying slMap1. Only z differs: 2 instead of -2, which puts it farther from the
		// camera that Scenes places at z = -10, behind the button.
		cl_slMap1.transform.localPosition = new Vector3(1f * ((0 - objBackground.renderer.bounds.size.x/2) + (slMap1.renderer.bounds.size.x * tempX)), camera.orthographicSize - (slMap1.renderer.bounds.size.y * tempY), 2);
		//----------------------
		cl_slMap2 = (GameObject)Instantiate (cl_map2);
		cl_slMap2.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Row-1 pressed copies read the x of the button one column to the left. cl_slMap2
		// therefore sits under slMap2, at about -1.947 in the example.
		cl_slMap2.transform.localPosition = new Vector3( slMap1.transform.position.x + sizeMap1 + gapMap1,camera.orthographicSize - (slMap1.renderer.bounds.size.y * tempY),2);
		//----------------------
		cl_slMap3 = (GameObject)Instantiate (cl_map3);
		cl_slMap3.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap3.transform.localPosition = new Vector3( slMap2.transform.position.x + sizeMap1 + gapMap1,camera.orthographicSize - (slMap1.renderer.bounds.size.y * tempY),2);
		//----------------------
		cl_slMap4 = (GameObject)Instantiate (cl_map4);
		cl_slMap4.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Like the buttons, each row-1 copy repeats the y formula, which gives 0.79 in the
		// example.
		cl_slMap4.transform.localPosition = new Vector3( slMap3.transform.position.x + sizeMap1 + gapMap1,camera.orthographicSize - (slMap1.renderer.bounds.size.y * tempY),2);
		//----------------------
		cl_slMap5 = (GameObject)Instantiate (cl_map5);
		cl_slMap5.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap5.transform.localPosition = new Vector3( slMap4.transform.position.x + sizeMap1 + gapMap1,camera.orthographicSize - (slMap1.renderer.bounds.size.y * tempY),2);
		//----------------------
		cl_slMap6 = (GameObject)Instantiate (cl_map6);
		cl_slMap6.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// cl_slMap6 ends the pressed row 1, under level 6 at about 1.787.
		cl_slMap6.transform.localPosition = new Vector3( slMap5.transform.position.x + sizeMap1 + gapMap1,camera.orthographicSize - (slMap1.renderer.bounds.size.y * tempY),2);
		//----------------------
		cl_slMap7 = (GameObject)Instantiate (cl_map7);
		cl_slMap7.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Pressed copies for rows 2 and 3 read the already placed slMap positions instead of
		// recomputing them, so they follow any change made to the buttons.
		cl_slMap7.transform.localPosition = new Vector3(1f * ((0 - objBackground.renderer.bounds.size.x/2) + (slMap1.renderer.bounds.size.x * tempX)),slMap1.transform.position.y - sizeMap1Y- gapMap1Y,2);
		//----------------------
		cl_slMap8 = (GameObject)Instantiate (cl_map8);
		cl_slMap8.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// cl_slMap8 takes slMap7's x and y, not cl_slMap7's, so the copies never chain off each
		// other.
		cl_slMap8.transform.localPosition = new Vector3( slMap7.transform.position.x + sizeMap1 + gapMap1,slMap7.transform.position.y,2);
		//----------------------
		cl_slMap9 = (GameObject)Instantiate (cl_map9);
		cl_slMap9.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap9.transform.localPosition = new Vector3( slMap8.transform.position.x + sizeMap1 + gapMap1,slMap7.transform.position.y,2);
		//----------------------
		cl_slMap10 = (GameObject)Instantiate (cl_map10);
		cl_slMap10.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// cl_slMap10 lands under level 10, at about -0.08 in the example.
		cl_slMap10.transform.localPosition = new Vector3( slMap9.transform.position.x + sizeMap1 + gapMap1,slMap7.transform.position.y,2);
		//----------------------
		cl_slMap11 = (GameObject)Instantiate (cl_map11);
		cl_slMap11.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap11.transform.localPosition = new Vector3( slMap10.transform.position.x + sizeMap1 + gapMap1,slMap7.transform.position.y,2);
		//----------------------
		cl_slMap12 = (GameObject)Instantiate (cl_map12);
		cl_slMap12.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// cl_slMap12 ends the pressed row 2, under level 12.
		cl_slMap12.transform.localPosition = new Vector3( slMap11.transform.position.x + sizeMap1 + gapMap1,slMap7.transform.position.y,2);
		//----------------------
		cl_slMap13 = (GameObject)Instantiate (cl_map13);
		cl_slMap13.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Row 3's copies read row-2 buttons for x and level 13 for y, the same references the
		// buttons themselves used.
		cl_slMap13.transform.localPosition = new Vector3(1f * ((0 - objBackground.renderer.bounds.size.x/2) + (slMap1.renderer.bounds.size.x * tempX)),slMap7.transform.position.y - sizeMap1Y- gapMap1Y,2);
		//----------------------
		cl_slMap14 = (GameObject)Instantiate (cl_map14);
		cl_slMap14.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// cl_slMap14 uses slMap7's x, just as slMap14 did.
		cl_slMap14.transform.localPosition = new Vector3( slMap7.transform.position.x + sizeMap1 + gapMap1,slMap13.transform.position.y,2);
		//----------------------
		cl_slMap15 = (GameObject)Instantiate (cl_map15);
		cl_slMap15.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap15.transform.localPosition = new Vector3( slMap8.transform.position.x + sizeMap1 + gapMap1,slMap13.transform.position.y,2);
		//----------------------
		cl_slMap16 = (GameObject)Instantiate (cl_map16);
		cl_slMap16.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap16.transform.localPosition = new Vector3( slMap9.transform.position.x + sizeMap1 + gapMap1,slMap13.transform.position.y,2);
		//----------------------
		cl_slMap17 = (GameObject)Instantiate (cl_map17);
		cl_slMap17.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap17.transform.localPosition = new Vector3( slMap10.transform.position.x + sizeMap1 + gapMap1,slMap13.transform.position.y,2);
		//----------------------
		cl_slMap18 = (GameObject)Instantiate (cl_map18);
		cl_slMap18.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// cl_slMap18 completes the 18 pressed copies of page 1.
		cl_slMap18.transform.localPosition = new Vector3( slMap11.transform.position.x + sizeMap1 + gapMap1,slMap13.transform.position.y,2);
		
		// For levels 19 to 72, the pressed copy takes the matching button's position and only its
		// z is changed to 2.
		Vector3 fromcl_SlMap19 =slMap19.transform.localPosition ;
		// Only z is overwritten. x and y stay those of slMap19, so the copy sits exactly behind
		// its button, at 2 against -2.
		fromcl_SlMap19.z=2;
		
		cl_slMap19 = (GameObject)Instantiate (cl_map19);
		cl_slMap19.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap19.transform.localPosition=fromcl_SlMap19;
		
		// Level 29 is built before level 20. Only the position copied from the matching button
		// matters, so the creation order of these copies makes no difference.
		Vector3 fromcl_SlMap29 =slMap29.transform.localPosition ;
		// fromcl_SlMap29 holds level 29's position: page 2, row 2, column 5, about (8.853, -0.05)
		// in the example.
		fromcl_SlMap29.z=2;
		
		cl_slMap29 = (GameObject)Instantiate (cl_map29);
		cl_slMap29.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap29.transform.localPosition=fromcl_SlMap29;
		
		Vector3 fromcl_SlMap20 =slMap20.transform.localPosition ;
		// Level 20's copy is placed after level 29's; the block order here differs from the level
		// order.
		fromcl_SlMap20.z=2;
		
		cl_slMap20 = (GameObject)Instantiate (cl_map20);
		cl_slMap20.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap20.transform.localPosition=fromcl_SlMap20;
		
		Vector3 fromcl_SlMap21 =slMap21.transform.localPosition ;
		fromcl_SlMap21.z=2;
		
		cl_slMap21 = (GameObject)Instantiate (cl_map21);
		cl_slMap21.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// cl_slMap21 sits behind level 21, at about 6.987.
		cl_slMap21.transform.localPosition=fromcl_SlMap21;
		
		Vector3 fromcl_SlMap22 =slMap22.transform.localPosition ;
		fromcl_SlMap22.z=2;
		
		cl_slMap22 = (GameObject)Instantiate (cl_map22);
		cl_slMap22.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap22.transform.localPosition=fromcl_SlMap22;
		
		Vector3 fromcl_SlMap23 =slMap23.transform.localPosition ;
		fromcl_SlMap23.z=2;
		
		cl_slMap23 = (GameObject)Instantiate (cl_map23);
		cl_slMap23.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap23.transform.localPosition=fromcl_SlMap23;
		
		Vector3 fromcl_SlMap24 =slMap24.transform.localPosition ;
		fromcl_SlMap24.z=2;
		
		cl_slMap24 = (GameObject)Instantiate (cl_map24);
		cl_slMap24.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap24.transform.localPosition=fromcl_SlMap24;
		
		Vector3 fromcl_SlMap25 =slMap25.transform.localPosition ;
		// Level 25's copy starts row 2 of page 2's pressed layer.
		fromcl_SlMap25.z=2;
		
		cl_slMap25 = (GameObject)Instantiate (cl_map25);
		cl_slMap25.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap25.transform.localPosition=fromcl_SlMap25;
		
		Vector3 fromcl_SlMap26 =slMap26.transform.localPosition ;
		fromcl_SlMap26.z=2;
		
		cl_slMap26 = (GameObject)Instantiate (cl_map26);
		cl_slMap26.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap26.transform.localPosition=fromcl_SlMap26;
		
		Vector3 fromcl_SlMap27 =slMap27.transform.localPosition ;
		fromcl_SlMap27.z=2;
		
		cl_slMap27 = (GameObject)Instantiate (cl_map27);
		cl_slMap27.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap27.transform.localPosition=fromcl_SlMap27;
		
		Vector3 fromcl_SlMap28 =slMap28.transform.localPosition ;
		fromcl_SlMap28.z=2;
		
		cl_slMap28 = (GameObject)Instantiate (cl_map28);
		cl_slMap28.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Level 28's copy comes next. Level 29's was made earlier, so the following block moves on
		// to 30.
		cl_slMap28.transform.localPosition=fromcl_SlMap28;
		
		Vector3 fromcl_SlMap30 =slMap30.transform.localPosition ;
		fromcl_SlMap30.z=2;
		
		cl_slMap30 = (GameObject)Instantiate (cl_map30);
		cl_slMap30.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// cl_slMap30 ends row 2 of page 2's pressed layer.
		cl_slMap30.transform.localPosition=fromcl_SlMap30;
		
		Vector3 fromcl_SlMap31 =slMap31.transform.localPosition ;
		fromcl_SlMap31.z=2;
		
		cl_slMap31 = (GameObject)Instantiate (cl_map31);
		cl_slMap31.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap31.transform.localPosition=fromcl_SlMap31;

		Vector3 fromcl_SlMap32 =slMap32.transform.localPosition ;
		fromcl_SlMap32.z=2;
		
		cl_slMap32 = (GameObject)Instantiate (cl_map32);
		cl_slMap32.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap32.transform.localPosition=fromcl_SlMap32;
		
		Vector3 fromcl_SlMap33 =slMap33.transform.localPosition ;
		fromcl_SlMap33.z=2;
		
		cl_slMap33 = (GameObject)Instantiate (cl_map33);
		cl_slMap33.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// cl_slMap33 sits behind level 33, row 3 of page 2.
		cl_slMap33.transform.localPosition=fromcl_SlMap33;

		Vector3 fromcl_SlMap34 =slMap34.transform.localPosition ;
		fromcl_SlMap34.z=2;
		
		cl_slMap34 = (GameObject)Instantiate (cl_map34);
		cl_slMap34.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap34.transform.localPosition=fromcl_SlMap34;
		
		Vector3 fromcl_SlMap35 =slMap35.transform.localPosition ;
		fromcl_SlMap35.z=2;
		
		cl_slMap35 = (GameObject)Instantiate (cl_map35);
		cl_slMap35.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap35.transform.localPosition=fromcl_SlMap35;

		Vector3 fromcl_SlMap36 =slMap36.transform.localPosition ;
		fromcl_SlMap36.z=2;
		
		cl_slMap36 = (GameObject)Instantiate (cl_map36);
		cl_slMap36.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// cl_slMap36 finishes page 2's 18 pressed copies.
		cl_slMap36.transform.localPosition=fromcl_SlMap36;
		
		Vector3 fromcl_SlMap37 =slMap37.transform.localPosition ;
		// From level 37 on, each copy reads its own button directly. Copies on pages 3 and 4
		// therefore inherit the two-panel and three-panel shifts without adding them again.
		fromcl_SlMap37.z=2;
		
		cl_slMap37 = (GameObject)Instantiate (cl_map37);
		cl_slMap37.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap37.transform.localPosition=fromcl_SlMap37;

		Vector3 fromcl_SlMap38 =slMap38.transform.localPosition ;
		fromcl_SlMap38.z=2;
		
		cl_slMap38 = (GameObject)Instantiate (cl_map38);
		cl_slMap38.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap38.transform.localPosition=fromcl_SlMap38;
		
		Vector3 fromcl_SlMap39 =slMap39.transform.localPosition ;
		fromcl_SlMap39.z=2;
		
		cl_slMap39 = (GameObject)Instantiate (cl_map39);
		cl_slMap39.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap39.transform.localPosition=fromcl_SlMap39;

		Vector3 fromcl_SlMap40 =slMap40.transform.localPosition ;
		fromcl_SlMap40.z=2;
		
		cl_slMap40 = (GameObject)Instantiate (cl_map40);
		cl_slMap40.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap40.transform.localPosition=fromcl_SlMap40;
		
		Vector3 fromcl_SlMap41 =slMap41.transform.localPosition ;
		fromcl_SlMap41.z=2;
		
		cl_slMap41 = (GameObject)Instantiate (cl_map41);
		cl_slMap41.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap41.transform.localPosition=fromcl_SlMap41;

		Vector3 fromcl_SlMap42 =slMap42.transform.localPosition ;
		fromcl_SlMap42.z=2;
		
		cl_slMap42 = (GameObject)Instantiate (cl_map42);
		cl_slMap42.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// cl_slMap42 ends row 1 of page 3's pressed layer.
		cl_slMap42.transform.localPosition=fromcl_SlMap42;
		
		Vector3 fromcl_SlMap43 =slMap43.transform.localPosition ;
		fromcl_SlMap43.z=2;
		
		cl_slMap43 = (GameObject)Instantiate (cl_map43);
		cl_slMap43.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap43.transform.localPosition=fromcl_SlMap43;

		Vector3 fromcl_SlMap44 =slMap44.transform.localPosition ;
		fromcl_SlMap44.z=2;
		
		cl_slMap44 = (GameObject)Instantiate (cl_map44);
		cl_slMap44.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap44.transform.localPosition=fromcl_SlMap44;
		
		Vector3 fromcl_SlMap45 =slMap45.transform.localPosition ;
		fromcl_SlMap45.z=2;
		
		cl_slMap45 = (GameObject)Instantiate (cl_map45);
		cl_slMap45.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// cl_slMap45 sits behind level 45, at about 14.987 in the example.
		cl_slMap45.transform.localPosition=fromcl_SlMap45;
		
		Vector3 fromcl_SlMap46 =slMap46.transform.localPosition ;
		fromcl_SlMap46.z=2;
		
		cl_slMap46 = (GameObject)Instantiate (cl_map46);
		cl_slMap46.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap46.transform.localPosition=fromcl_SlMap46;
		
		Vector3 fromcl_SlMap47 =slMap47.transform.localPosition ;
		fromcl_SlMap47.z=2;
		
		cl_slMap47 = (GameObject)Instantiate (cl_map47);
		cl_slMap47.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap47.transform.localPosition=fromcl_SlMap47;
		
		Vector3 fromcl_SlMap48 =slMap48.transform.localPosition ;
		fromcl_SlMap48.z=2;
		
		cl_slMap48 = (GameObject)Instantiate (cl_map48);
		cl_slMap48.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap48.transform.localPosition=fromcl_SlMap48;
		
		Vector3 fromcl_SlMap49 =slMap49.transform.localPosition ;
		fromcl_SlMap49.z=2;
		
		cl_slMap49 = (GameObject)Instantiate (cl_map49);
		cl_slMap49.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// cl_slMap49 starts row 3 of page 3's pressed layer.
		cl_slMap49.transform.localPosition=fromcl_SlMap49;
		
		Vector3 fromcl_SlMap50 =slMap50.transform.localPosition ;
		fromcl_SlMap50.z=2;
		
		cl_slMap50 = (GameObject)Instantiate (cl_map50);
		cl_slMap50.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap50.transform.localPosition=fromcl_SlMap50;

		Vector3 fromcl_SlMap51 =slMap51.transform.localPosition ;
		fromcl_SlMap51.z=2;
		
		cl_slMap51 = (GameObject)Instantiate (cl_map51);
		cl_slMap51.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap51.transform.localPosition=fromcl_SlMap51;
		
		Vector3 fromcl_SlMap52 =slMap52.transform.localPosition ;
		fromcl_SlMap52.z=2;
		
		cl_slMap52 = (GameObject)Instantiate (cl_map52);
		cl_slMap52.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap52.transform.localPosition=fromcl_SlMap52;
		
		Vector3 fromcl_SlMap53 =slMap53.transform.localPosition ;
		fromcl_SlMap53.z=2;
		
		cl_slMap53 = (GameObject)Instantiate (cl_map53);
		cl_slMap53.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap53.transform.localPosition=fromcl_SlMap53;
		
		Vector3 fromcl_SlMap54 =slMap54.transform.localPosition ;
		fromcl_SlMap54.z=2;
		
		cl_slMap54 = (GameObject)Instantiate (cl_map54);
		cl_slMap54.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// cl_slMap54 ends page 3's pressed layer.
		cl_slMap54.transform.localPosition=fromcl_SlMap54;
		
		Vector3 fromcl_SlMap55 =slMap55.transform.localPosition ;
		// Page 4's copies, levels 55 to 72, follow the same change to z only.
		fromcl_SlMap55.z=2;
		
		cl_slMap55 = (GameObject)Instantiate (cl_map55);
		cl_slMap55.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap55.transform.localPosition=fromcl_SlMap55;
		
		Vector3 fromcl_SlMap56 =slMap56.transform.localPosition ;
		fromcl_SlMap56.z=2;
		
		cl_slMap56 = (GameObject)Instantiate (cl_map56);
		cl_slMap56.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap56.transform.localPosition=fromcl_SlMap56;
		
		Vector3 fromcl_SlMap57 =slMap57.transform.localPosition ;
		fromcl_SlMap57.z=2;
		
		cl_slMap57 = (GameObject)Instantiate (cl_map57);
		cl_slMap57.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap57.transform.localPosition=fromcl_SlMap57;
		
		Vector3 fromcl_SlMap58 =slMap58.transform.localPosition ;
		fromcl_SlMap58.z=2;
		
		cl_slMap58 = (GameObject)Instantiate (cl_map58);
		cl_slMap58.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap58.transform.localPosition=fromcl_SlMap58;
		
		Vector3 fromcl_SlMap59 =slMap59.transform.localPosition ;
		fromcl_SlMap59.z=2;
		
		cl_slMap59 = (GameObject)Instantiate (cl_map59);
		cl_slMap59.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap59.transform.localPosition=fromcl_SlMap59;
		
		Vector3 fromcl_SlMap60 =slMap60.transform.localPosition ;
		fromcl_SlMap60.z=2;
		
		cl_slMap60 = (GameObject)Instantiate (cl_map60);
		cl_slMap60.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// cl_slMap60 ends row 1 of page 4's pressed layer.
		cl_slMap60.transform.localPosition=fromcl_SlMap60;
		
		Vector3 fromcl_SlMap61 =slMap61.transform.localPosition ;
		fromcl_SlMap61.z=2;
		
		cl_slMap61 = (GameObject)Instantiate (cl_map61);
		cl_slMap61.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap61.transform.localPosition=fromcl_SlMap61;
		
		Vector3 fromcl_SlMap62 =slMap62.transform.localPosition ;
		fromcl_SlMap62.z=2;
		
		cl_slMap62 = (GameObject)Instantiate (cl_map62);
		cl_slMap62.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap62.transform.localPosition=fromcl_SlMap62;
		
		Vector3 fromcl_SlMap63 =slMap63.transform.localPosition ;
		fromcl_SlMap63.z=2;
		
		cl_slMap63 = (GameObject)Instantiate (cl_map63);
		cl_slMap63.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap63.transform.localPosition=fromcl_SlMap63;
		
		Vector3 fromcl_SlMap64 =slMap64.transform.localPosition ;
		fromcl_SlMap64.z=2;
		
		cl_slMap64 = (GameObject)Instantiate (cl_map64);
		cl_slMap64.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap64.transform.localPosition=fromcl_SlMap64;
		
		Vector3 fromcl_SlMap65 =slMap65.transform.localPosition ;
		fromcl_SlMap65.z=2;
		
		cl_slMap65 = (GameObject)Instantiate (cl_map65);
		cl_slMap65.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap65.transform.localPosition=fromcl_SlMap65;
		
		Vector3 fromcl_SlMap66 =slMap66.transform.localPosition ;
		fromcl_SlMap66.z=2;
		
		cl_slMap66 = (GameObject)Instantiate (cl_map66);
		cl_slMap66.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// cl_slMap66 ends row 2 of page 4's pressed layer.
		cl_slMap66.transform.localPosition=fromcl_SlMap66;
		
		Vector3 fromcl_SlMap67 =slMap67.transform.localPosition ;
		fromcl_SlMap67.z=2;
		
		cl_slMap67 = (GameObject)Instantiate (cl_map67);
		cl_slMap67.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap67.transform.localPosition=fromcl_SlMap67;
		
		Vector3 fromcl_SlMap68 =slMap68.transform.localPosition ;
		fromcl_SlMap68.z=2;
		
		cl_slMap68 = (GameObject)Instantiate (cl_map68);
		cl_slMap68.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap68.transform.localPosition=fromcl_SlMap68;
		
		Vector3 fromcl_SlMap69 =slMap69.transform.localPosition ;
		fromcl_SlMap69.z=2;
		
		cl_slMap69 = (GameObject)Instantiate (cl_map69);
		cl_slMap69.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap69.transform.localPosition=fromcl_SlMap69;
		
		Vector3 fromcl_SlMap70 =slMap70.transform.localPosition ;
		fromcl_SlMap70.z=2;
		
		cl_slMap70 = (GameObject)Instantiate (cl_map70);
		cl_slMap70.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap70.transform.localPosition=fromcl_SlMap70;
		
		Vector3 fromcl_SlMap71 =slMap71.transform.localPosition ;
		fromcl_SlMap71.z=2;
		
		cl_slMap71 = (GameObject)Instantiate (cl_map71);
		cl_slMap71.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		cl_slMap71.transform.localPosition=fromcl_SlMap71;
		
		Vector3 fromcl_SlMap72 =slMap72.transform.localPosition ;
		fromcl_SlMap72.z=2;
		
		cl_slMap72 = (GameObject)Instantiate (cl_map72);
		cl_slMap72.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// All 72 pressed copies now exist. Unlike the buttons and padlocks, they are not collected
		// in any list here.
		cl_slMap72.transform.localPosition=fromcl_SlMap72;
		
		//-------------------------------
		clock1 = (GameObject)Instantiate (clock);
		// Every padlock is a separate clone of the single clock template. Each gets the button
		// scale, so it covers its button exactly.
		clock1.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		
		// Padlocks sit at z = -4, nearer than the buttons at -2. That is the same depth the unlock
		// loop gives unlocked buttons.
		clock1.transform.localPosition = new Vector3(1f * ((0 - objBackground.renderer.bounds.size.x/2) + (slMap1.renderer.bounds.size.x * tempX)), camera.orthographicSize - (slMap1.renderer.bounds.size.y * tempY), -4);
		//----------------------
		clock2 = (GameObject)Instantiate (clock);
		clock2.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Padlock 2 sits over level 2 at about (-1.947, 0.79, -4) in the example.
		clock2.transform.localPosition = new Vector3( slMap1.transform.position.x + sizeMap1 + gapMap1,camera.orthographicSize - (slMap1.renderer.bounds.size.y * tempY),-4);
		//----------------------
		clock3 = (GameObject)Instantiate (clock);
		clock3.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock3.transform.localPosition = new Vector3( slMap2.transform.position.x + sizeMap1 + gapMap1,camera.orthographicSize - (slMap1.renderer.bounds.size.y * tempY),-4);
		//----------------------
		clock4 = (GameObject)Instantiate (clock);
		clock4.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Padlock 4 sits over level 4 at about (-0.08, 0.79, -4).
		clock4.transform.localPosition = new Vector3( slMap3.transform.position.x + sizeMap1 + gapMap1,camera.orthographicSize - (slMap1.renderer.bounds.size.y * tempY),-4);
		//----------------------
		clock5 = (GameObject)Instantiate (clock);
		clock5.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock5.transform.localPosition = new Vector3( slMap4.transform.position.x + sizeMap1 + gapMap1,camera.orthographicSize - (slMap1.renderer.bounds.size.y * tempY),-4);
		//----------------------
		clock6 = (GameObject)Instantiate (clock);
		clock6.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Padlock 6 closes row 1 over level 6.
		clock6.transform.localPosition = new Vector3( slMap5.transform.position.x + sizeMap1 + gapMap1,camera.orthographicSize - (slMap1.renderer.bounds.size.y * tempY),-4);
		//----------------------
		clock7 = (GameObject)Instantiate (clock);
		clock7.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Padlock 7 repeats level 7's formulas and lands at about (-2.88, -0.05).
		clock7.transform.localPosition = new Vector3(1f * ((0 - objBackground.renderer.bounds.size.x/2) + (slMap1.renderer.bounds.size.x * tempX)),slMap1.transform.position.y - sizeMap1Y- gapMap1Y,-4);
		//----------------------
		clock8 = (GameObject)Instantiate (clock);
		clock8.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Padlocks 8 to 12 read the placed row-2 buttons for x and level 7 for y, like the pressed
		// copies.
		clock8.transform.localPosition = new Vector3( slMap7.transform.position.x + sizeMap1 + gapMap1,slMap7.transform.position.y,-4);
		//----------------------
		clock9 = (GameObject)Instantiate (clock);
		clock9.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock9.transform.localPosition = new Vector3( slMap8.transform.position.x + sizeMap1 + gapMap1,slMap7.transform.position.y,-4);
		//----------------------
		clock10 = (GameObject)Instantiate (clock);
		clock10.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock10.transform.localPosition = new Vector3( slMap9.transform.position.x + sizeMap1 + gapMap1,slMap7.transform.position.y,-4);
		//----------------------
		clock11 = (GameObject)Instantiate (clock);
		clock11.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock11.transform.localPosition = new Vector3( slMap10.transform.position.x + sizeMap1 + gapMap1,slMap7.transform.position.y,-4);
		//----------------------
		clock12 = (GameObject)Instantiate (clock);
		clock12.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock12.transform.localPosition = new Vector3( slMap11.transform.position.x + sizeMap1 + gapMap1,slMap7.transform.position.y,-4);
		//----------------------
		clock13 = (GameObject)Instantiate (clock);
		clock13.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Padlock 13 sits over level 13 at about (-2.88, -0.89).
		clock13.transform.localPosition = new Vector3(1f * ((0 - objBackground.renderer.bounds.size.x/2) + (slMap1.renderer.bounds.size.x * tempX)),slMap7.transform.position.y - sizeMap1Y- gapMap1Y,-4);
		//----------------------
		clock14 = (GameObject)Instantiate (clock);
		clock14.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock14.transform.localPosition = new Vector3( slMap7.transform.position.x + sizeMap1 + gapMap1,slMap13.transform.position.y,-4);
		//----------------------
		clock15 = (GameObject)Instantiate (clock);
		clock15.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock15.transform.localPosition = new Vector3( slMap8.transform.position.x + sizeMap1 + gapMap1,slMap13.transform.position.y,-4);
		//----------------------
		clock16 = (GameObject)Instantiate (clock);
		clock16.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock16.transform.localPosition = new Vector3( slMap9.transform.position.x + sizeMap1 + gapMap1,slMap13.transform.position.y,-4);
		//----------------------
		clock17 = (GameObject)Instantiate (clock);
		clock17.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock17.transform.localPosition = new Vector3( slMap10.transform.position.x + sizeMap1 + gapMap1,slMap13.transform.position.y,-4);
		//----------------------
		clock18 = (GameObject)Instantiate (clock);
		clock18.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Padlock 18 completes page 1's padlocks.
		clock18.transform.localPosition = new Vector3( slMap11.transform.position.x + sizeMap1 + gapMap1,slMap13.transform.position.y,-4);
		//----------------------
		Vector3 fromclock1 =slMap19.transform.localPosition ;
		// fromclock1 holds level 19's position, not level 1's; fromclockN is the position for
		// padlock N + 18.
		fromclock1.z=-4;
		
		clock19 = (GameObject)Instantiate (clock);
		clock19.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Padlock 19 lands at about (5.12, 0.79, -4) in the example.
		clock19.transform.localPosition=fromclock1;
		
		Vector3 fromclock2 =slMap20.transform.localPosition ;
		// fromclock2 is level 20's position.
		fromclock2.z=-4;
		
		clock20 = (GameObject)Instantiate (clock);
		clock20.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock20.transform.localPosition=fromclock2;
		
		Vector3 fromclock3 =slMap21.transform.localPosition ;
		fromclock3.z=-4;
		
		clock21 = (GameObject)Instantiate (clock);
		clock21.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock21.transform.localPosition=fromclock3;
		
		Vector3 fromclock4 =slMap22.transform.localPosition ;
		fromclock4.z=-4;
		
		clock22 = (GameObject)Instantiate (clock);
		clock22.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock22.transform.localPosition=fromclock4;
		
		Vector3 fromclock5 =slMap23.transform.localPosition ;
		fromclock5.z=-4;
		
		clock23 = (GameObject)Instantiate (clock);
		clock23.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock23.transform.localPosition=fromclock5;
		
		Vector3 fromclock6 =slMap24.transform.localPosition ;
		fromclock6.z=-4;
		
		clock24 = (GameObject)Instantiate (clock);
		clock24.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Padlock 24 ends row 1 of page 2.
		clock24.transform.localPosition=fromclock6;
		
		Vector3 fromclock7 =slMap25.transform.localPosition ;
		fromclock7.z=-4;
		
		clock25 = (GameObject)Instantiate (clock);
		clock25.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Padlock 25, placed from level 25, opens row 2 of page 2.
		clock25.transform.localPosition=fromclock7;
		
		Vector3 fromclock8 =slMap26.transform.localPosition ;
		fromclock8.z=-4;
		
		clock26 = (GameObject)Instantiate (clock);
		clock26.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock26.transform.localPosition=fromclock8;
		
		Vector3 fromclock9 =slMap27.transform.localPosition ;
		fromclock9.z=-4;
		
		clock27 = (GameObject)Instantiate (clock);
		clock27.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock27.transform.localPosition=fromclock9;
		
		Vector3 fromclock10 =slMap28.transform.localPosition ;
		fromclock10.z=-4;
		
		clock28 = (GameObject)Instantiate (clock);
		clock28.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock28.transform.localPosition=fromclock10;
		
		Vector3 fromclock11 =slMap29.transform.localPosition ;
		fromclock11.z=-4;
		
		clock29 = (GameObject)Instantiate (clock);
		clock29.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock29.transform.localPosition=fromclock11;
		
		Vector3 fromclock12 =slMap30.transform.localPosition ;
		fromclock12.z=-4;
		
		clock30 = (GameObject)Instantiate (clock);
		clock30.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock30.transform.localPosition=fromclock12;
		
		Vector3 fromclock13 =slMap31.transform.localPosition ;
		fromclock13.z=-4;
		
		clock31 = (GameObject)Instantiate (clock);
		clock31.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Padlock 31 sits over level 31, opening row 3 of page 2.
		clock31.transform.localPosition=fromclock13;
		
		Vector3 fromclock14 =slMap32.transform.localPosition ;
		fromclock14.z=-4;
		
		clock32 = (GameObject)Instantiate (clock);
		clock32.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock32.transform.localPosition=fromclock14;
		
		Vector3 fromclock15 =slMap33.transform.localPosition ;
		fromclock15.z=-4;
		
		clock33 = (GameObject)Instantiate (clock);
		clock33.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock33.transform.localPosition=fromclock15;
		
		Vector3 fromclock16 =slMap34.transform.localPosition ;
		fromclock16.z=-4;
		
		clock34 = (GameObject)Instantiate (clock);
		clock34.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock34.transform.localPosition=fromclock16;
		
		Vector3 fromclock17 =slMap35.transform.localPosition ;
		fromclock17.z=-4;
		
		clock35 = (GameObject)Instantiate (clock);
		clock35.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock35.transform.localPosition=fromclock17;
		
		Vector3 fromclock18 =slMap36.transform.localPosition ;
		fromclock18.z=-4;
		
		clock36 = (GameObject)Instantiate (clock);
		clock36.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Padlock 36 closes page 2.
		clock36.transform.localPosition=fromclock18;
		
		Vector3 fromclock19 =slMap37.transform.localPosition ;
		// fromclock19 is level 37's position. Padlock 37 opens page 3 at about (13.12, 0.79).
		fromclock19.z=-4;
		
		clock37 = (GameObject)Instantiate (clock);
		clock37.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock37.transform.localPosition=fromclock19;
		
		Vector3 fromclock20 =slMap38.transform.localPosition ;
		fromclock20.z=-4;
		
		clock38 = (GameObject)Instantiate (clock);
		clock38.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock38.transform.localPosition=fromclock20;
		
		Vector3 fromclock21 =slMap39.transform.localPosition ;
		fromclock21.z=-4;
		
		clock39 = (GameObject)Instantiate (clock);
		clock39.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock39.transform.localPosition=fromclock21;
		
		Vector3 fromclock22 =slMap40.transform.localPosition ;
		fromclock22.z=-4;
		
		clock40 = (GameObject)Instantiate (clock);
		clock40.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock40.transform.localPosition=fromclock22;
		
		Vector3 fromclock23 =slMap41.transform.localPosition ;
		fromclock23.z=-4;
		
		clock41 = (GameObject)Instantiate (clock);
		clock41.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock41.transform.localPosition=fromclock23;

		Vector3 fromclock24 =slMap42.transform.localPosition ;
		fromclock24.z=-4;
		
		clock42 = (GameObject)Instantiate (clock);
		clock42.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Padlock 42 ends row 1 of page 3.
		clock42.transform.localPosition=fromclock24;
		
		Vector3 fromclock25 =slMap43.transform.localPosition ;
		fromclock25.z=-4;
		
		clock43 = (GameObject)Instantiate (clock);
		clock43.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock43.transform.localPosition=fromclock25;

		Vector3 fromclock26 =slMap44.transform.localPosition ;
		fromclock26.z=-4;
		
		clock44 = (GameObject)Instantiate (clock);
		clock44.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock44.transform.localPosition=fromclock26;
		
		Vector3 fromclock27 =slMap45.transform.localPosition ;
		fromclock27.z=-4;
		
		clock45 = (GameObject)Instantiate (clock);
		clock45.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock45.transform.localPosition=fromclock27;
		
		Vector3 fromclock28 =slMap46.transform.localPosition ;
		fromclock28.z=-4;
		
		clock46 = (GameObject)Instantiate (clock);
		clock46.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock46.transform.localPosition=fromclock28;
		
		Vector3 fromclock29 =slMap47.transform.localPosition ;
		fromclock29.z=-4;
		
		clock47 = (GameObject)Instantiate (clock);
		clock47.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock47.transform.localPosition=fromclock29;
		
		Vector3 fromclock30 =slMap48.transform.localPosition ;
		fromclock30.z=-4;
		
		clock48 = (GameObject)Instantiate (clock);
		clock48.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Padlock 48 ends row 2 of page 3.
		clock48.transform.localPosition=fromclock30;
		
		Vector3 fromclock31 =slMap49.transform.localPosition ;
		fromclock31.z=-4;
		
		clock49 = (GameObject)Instantiate (clock);
		clock49.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock49.transform.localPosition=fromclock31;
		
		Vector3 fromclock32 =slMap50.transform.localPosition ;
		fromclock32.z=-4;
		
		clock50 = (GameObject)Instantiate (clock);
		clock50.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock50.transform.localPosition=fromclock32;
		
		Vector3 fromclock33 =slMap51.transform.localPosition ;
		fromclock33.z=-4;
		
		clock51 = (GameObject)Instantiate (clock);
		clock51.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock51.transform.localPosition=fromclock33;
		
		Vector3 fromclock34 =slMap52.transform.localPosition ;
		fromclock34.z=-4;
		
		clock52 = (GameObject)Instantiate (clock);
		clock52.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock52.transform.localPosition=fromclock34;
		
		Vector3 fromclock35 =slMap53.transform.localPosition ;
		fromclock35.z=-4;
		
		clock53 = (GameObject)Instantiate (clock);
		clock53.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock53.transform.localPosition=fromclock35;
		
		Vector3 fromclock36 =slMap54.transform.localPosition ;
		fromclock36.z=-4;
		
		clock54 = (GameObject)Instantiate (clock);
		clock54.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Padlock 54 closes page 3.
		clock54.transform.localPosition=fromclock36;
		
		Vector3 fromclock37 =slMap55.transform.localPosition ;
		// fromclock37 is level 55's position, page 4's first slot at about (21.12, 0.79).
		fromclock37.z=-4;
		
		clock55 = (GameObject)Instantiate (clock);
		clock55.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock55.transform.localPosition=fromclock37;
		
		Vector3 fromclock38 =slMap56.transform.localPosition ;
		fromclock38.z=-4;
		
		clock56 = (GameObject)Instantiate (clock);
		clock56.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock56.transform.localPosition=fromclock38;
		
		Vector3 fromclock39 =slMap57.transform.localPosition ;
		fromclock39.z=-4;
		
		clock57 = (GameObject)Instantiate (clock);
		clock57.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock57.transform.localPosition=fromclock39;
		
		Vector3 fromclock40 =slMap58.transform.localPosition ;
		fromclock40.z=-4;
		
		clock58 = (GameObject)Instantiate (clock);
		clock58.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock58.transform.localPosition=fromclock40;
		
		Vector3 fromclock41 =slMap59.transform.localPosition ;
		fromclock41.z=-4;
		
		clock59 = (GameObject)Instantiate (clock);
		clock59.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock59.transform.localPosition=fromclock41;
		
		Vector3 fromclock42 =slMap60.transform.localPosition ;
		fromclock42.z=-4;
		
		clock60 = (GameObject)Instantiate (clock);
		clock60.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Padlock 60 ends row 1 of page 4.
		clock60.transform.localPosition=fromclock42;
		
		Vector3 fromclock43 =slMap61.transform.localPosition ;
		fromclock43.z=-4;
		
		clock61 = (GameObject)Instantiate (clock);
		clock61.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock61.transform.localPosition=fromclock43;
		
		Vector3 fromclock44 =slMap62.transform.localPosition ;
		fromclock44.z=-4;
		
		clock62 = (GameObject)Instantiate (clock);
		clock62.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock62.transform.localPosition=fromclock44;
		
		Vector3 fromclock45 =slMap63.transform.localPosition ;
		fromclock45.z=-4;
		
		clock63 = (GameObject)Instantiate (clock);
		clock63.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock63.transform.localPosition=fromclock45;
		
		Vector3 fromclock46 =slMap64.transform.localPosition ;
		fromclock46.z=-4;
		
		clock64 = (GameObject)Instantiate (clock);
		clock64.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock64.transform.localPosition=fromclock46;
		
		Vector3 fromclock47 =slMap65.transform.localPosition ;
		fromclock47.z=-4;
		
		clock65 = (GameObject)Instantiate (clock);
		clock65.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock65.transform.localPosition=fromclock47;
		
		Vector3 fromclock48 =slMap66.transform.localPosition ;
		fromclock48.z=-4;
		
		clock66 = (GameObject)Instantiate (clock);
		clock66.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Padlock 66 ends row 2 of page 4.
		clock66.transform.localPosition=fromclock48;
		
		Vector3 fromclock49 =slMap67.transform.localPosition ;
		fromclock49.z=-4;
		
		clock67 = (GameObject)Instantiate (clock);
		clock67.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock67.transform.localPosition=fromclock49;
		
		Vector3 fromclock50 =slMap68.transform.localPosition ;
		fromclock50.z=-4;
		
		clock68 = (GameObject)Instantiate (clock);
		clock68.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock68.transform.localPosition=fromclock50;
		
		Vector3 fromclock51 =slMap69.transform.localPosition ;
		fromclock51.z=-4;
		
		clock69 = (GameObject)Instantiate (clock);
		clock69.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock69.transform.localPosition=fromclock51;
		
		Vector3 fromclock52 =slMap70.transform.localPosition ;
		fromclock52.z=-4;
		
		clock70 = (GameObject)Instantiate (clock);
		clock70.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock70.transform.localPosition=fromclock52;
		
		Vector3 fromclock53 =slMap71.transform.localPosition ;
		fromclock53.z=-4;
		
		clock71 = (GameObject)Instantiate (clock);
		clock71.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		clock71.transform.localPosition=fromclock53;
		
		Vector3 fromclock54 =slMap72.transform.localPosition ;
		fromclock54.z=-4;
		
		clock72 = (GameObject)Instantiate (clock);
		clock72.transform.localScale = new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		// Padlock 72 covers the last slot, at about (25.787, -0.89, -4) in the example.
		clock72.transform.localPosition=fromclock54;
		
		
		// listMapLock must stay parallel to listMap. Entry i is the padlock over level i+1.
		listMapLock.Add(clock1);
		// Uses the same index scheme as listMap: index 1 is padlock 2 and index 71 is padlock 72.
		listMapLock.Add(clock2);
		listMapLock.Add(clock3);
		listMapLock.Add(clock4);
		listMapLock.Add(clock5);
		listMapLock.Add(clock6);
		listMapLock.Add(clock7);
		listMapLock.Add(clock8);
		listMapLock.Add(clock9);
		listMapLock.Add(clock10);
		listMapLock.Add(clock11);
		listMapLock.Add(clock12);
		listMapLock.Add(clock13);
		listMapLock.Add(clock14);
		listMapLock.Add(clock15);
		listMapLock.Add(clock16);
		listMapLock.Add(clock17);
		listMapLock.Add(clock18);
		// Index 18 is padlock 19. The unlock pass destroys it once Stage reaches 19.
		listMapLock.Add(clock19);
		listMapLock.Add(clock20);
		listMapLock.Add(clock21);
		listMapLock.Add(clock22);
		listMapLock.Add(clock23);
		listMapLock.Add(clock24);
		listMapLock.Add(clock25);
		listMapLock.Add(clock26);
		listMapLock.Add(clock27);
		listMapLock.Add(clock28);
		listMapLock.Add(clock29);
		listMapLock.Add(clock30);
		listMapLock.Add(clock31);
		listMapLock.Add(clock32);
		listMapLock.Add(clock33);
		listMapLock.Add(clock34);
		listMapLock.Add(clock35);
		listMapLock.Add(clock36);
		listMapLock.Add(clock37);
		listMapLock.Add(clock38);
		listMapLock.Add(clock39);
		listMapLock.Add(clock40);
		listMapLock.Add(clock41);
		listMapLock.Add(clock42);
		listMapLock.Add(clock43);
		listMapLock.Add(clock44);
		listMapLock.Add(clock45);
		listMapLock.Add(clock46);
		listMapLock.Add(clock47);
		listMapLock.Add(clock48);
		listMapLock.Add(clock49);
		listMapLock.Add(clock50);
		listMapLock.Add(clock51);
		listMapLock.Add(clock52);
		listMapLock.Add(clock53);
		listMapLock.Add(clock54);
		listMapLock.Add(clock55);
		listMapLock.Add(clock56);
		listMapLock.Add(clock57);
		listMapLock.Add(clock58);
		listMapLock.Add(clock59);
		listMapLock.Add(clock60);
		listMapLock.Add(clock61);
		listMapLock.Add(clock62);
		listMapLock.Add(clock63);
		listMapLock.Add(clock64);
		listMapLock.Add(clock65);
		listMapLock.Add(clock66);
		listMapLock.Add(clock67);
		listMapLock.Add(clock68);
		listMapLock.Add(clock69);
		listMapLock.Add(clock70);
		listMapLock.Add(clock71);
		// listMapLock now holds 72 entries, matching listMap.
		listMapLock.Add(clock72);
		
		
		//---------------------------------------------
		objHome = (GameObject)Instantiate (home);
		// The home button sits at x = 0, in the middle of the first page. Its y is halfway between
		// row 3 of the grid and a point 1/2.7 of a panel height below the panel centre.
		objHome.transform.localPosition=new Vector3(0,(-objBackground.renderer.bounds.size.y/2.7f +slMap13.transform.position.y)/2,-2);
		// In the example the y is (-4.8/2.7 - 0.89)/2 ≈ (-1.778 - 0.89)/2 ≈ -1.334, below row 3 at
		// -0.89. The scale is set after the position, which is fine because home's own bounds are
		// never read.
		objHome.transform.localScale= new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		//---------------------
		objcl_Home = (GameObject)Instantiate (cl_Home);
		// The pressed home copy shares the home position with z = 2, like the other pressed
		// copies.
		objcl_Home.transform.localPosition=new Vector3(0,(-objBackground.renderer.bounds.size.y/2.7f +slMap13.transform.position.y)/2,2);
		// The pressed home copy is scaled here, and every next and back button below reads its
		// width. This scale must therefore be set before any of them is placed.
		objcl_Home.transform.localScale= new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		//--------------------
		objNext = (GameObject)Instantiate (next);
		// The next button's x is 5.5 widths of the pressed home sprite right of x = 0. Its y
		// matches the home button.
		objNext.transform.localPosition=new Vector3(objcl_Home.renderer.bounds.size.x*5.5f,objHome.transform.position.y,-2);
		// With Scenes' 50-pixel cl_Home sprite, which is 0.5 units at scale 1, the offset is 0.5 ×
		// 5.5 = 2.75. Next therefore sits at (2.75, -1.334) on page 1.
		objNext.transform.localScale= new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		//----------------------
		objNextTwo = (GameObject)Instantiate (next);
		// The second and third next buttons sit at the same offset on pages 2 and 3. Page 4 has no
		// next button.
		objNextTwo.transform.localPosition=new Vector3(objcl_Home.renderer.bounds.size.x*5.5f + objBackground.renderer.bounds.size.x,objHome.transform.position.y,-2);
		// In the example this is 2.75 + 8 = 10.75, on page 2.
		objNextTwo.transform.localScale= new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		//-----------------------
		objNextThree = (GameObject)Instantiate (next);
		// In the example this is 2.75 + 16 = 18.75, on page 3.
		objNextThree.transform.localPosition=new Vector3(objcl_Home.renderer.bounds.size.x*5.5f + objBackground.renderer.bounds.size.x *2,objHome.transform.position.y,-2);
		// The next buttons read objHome's y, so they follow any change to the home position.
		objNextThree.transform.localScale= new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		
		//---------------------------------------
		objcl_Next = (GameObject)Instantiate (cl_next);
		// The pressed next copies reuse the same x values at z = 2. They are created in the order
		// one, three, two, which changes nothing because each is placed on its own.
		objcl_Next.transform.localPosition=new Vector3(objcl_Home.renderer.bounds.size.x*5.5f,objHome.transform.position.y,2);
		objcl_Next.transform.localScale= new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		//---------------------
		objcl_NextThree = (GameObject)Instantiate (cl_next);
		// The third pressed next copy sits at 18.75 in the example, behind objNextThree.
		objcl_NextThree.transform.localPosition=new Vector3(objcl_Home.renderer.bounds.size.x*5.5f + objBackground.renderer.bounds.size.x *2,objHome.transform.position.y,2);
		objcl_NextThree.transform.localScale= new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		//--------------------
		objcl_NextTwo = (GameObject)Instantiate (cl_next);
		// The second pressed next copy sits at 10.75 in the example, behind objNextTwo.
		objcl_NextTwo.transform.localPosition=new Vector3(objcl_Home.renderer.bounds.size.x*5.5f + objBackground.renderer.bounds.size.x,objHome.transform.position.y,2);
		objcl_NextTwo.transform.localScale= new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		
		//-----------------------------------------
		objBack = (GameObject)Instantiate (back);
		// The back buttons mirror the next offset to the left of each page centre. They sit on
		// pages 2, 3 and 4, one, two and three panel widths from x = 0. Page 1 has no back button.
		objBack.transform.localPosition=new Vector3(0 - (objcl_Home.renderer.bounds.size.x*5.5f) + objBackground.renderer.bounds.size.x,objHome.transform.position.y,-2);
		// In the example this is -2.75 + 8 = 5.25, left of page 2's centre at 8, mirroring next at
		// 10.75 on the right.
		objBack.transform.localScale= new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		//----------------------
		objBackTwo = (GameObject)Instantiate (back);
		// In the example this is -2.75 + 16 = 13.25, on page 3.
		objBackTwo.transform.localPosition=new Vector3(0 - (objcl_Home.renderer.bounds.size.x*5.5f) + objBackground.renderer.bounds.size.x * 2,objHome.transform.position.y,-2);
		objBackTwo.transform.localScale= new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		//---------------------------
		objBackThree = (GameObject)Instantiate (back);
		// In the example this is -2.75 + 24 = 21.25, on page 4.
		objBackThree.transform.localPosition=new Vector3(0 - (objcl_Home.renderer.bounds.size.x*5.5f) + objBackground.renderer.bounds.size.x * 3,objHome.transform.position.y,-2);
		objBackThree.transform.localScale= new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		
		
		//--------------------------------
		objcl_Back = (GameObject)Instantiate (cl_back);
		// Each pressed back copy matches its back button at z = 2.
		objcl_Back.transform.localPosition=new Vector3(0 - (objcl_Home.renderer.bounds.size.x*5.5f) + objBackground.renderer.bounds.size.x,objHome.transform.position.y,2);
		// The pressed back copies use the same x values as the back buttons: 5.25, 13.25 and 21.25
		// in the example.
		objcl_Back.transform.localScale= new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		//----------------------
		objcl_BackTwo = (GameObject)Instantiate (cl_back);
		// The second pressed back copy sits behind objBackTwo at about 13.25.
		objcl_BackTwo.transform.localPosition=new Vector3(0 - (objcl_Home.renderer.bounds.size.x*5.5f) + objBackground.renderer.bounds.size.x * 2,objHome.transform.position.y,2);
		objcl_BackTwo.transform.localScale= new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		//-------------------------
		objcl_BackThree = (GameObject)Instantiate (cl_back);
		objcl_BackThree.transform.localPosition=new Vector3(0 - (objcl_Home.renderer.bounds.size.x*5.5f) + objBackground.renderer.bounds.size.x *3,objHome.transform.position.y,2);
		// This is the last object built. The unlock pass that follows only moves buttons and
		// destroys padlocks. When no Stage value has been saved, GetInt returns 0, so the pass
		// does nothing and all 72 padlocks stay, level 1's included.
		objcl_BackThree.transform.localScale= new Vector3(1f * (Screen.width / ConstCommon.tagetScreenWidth),1f * (Screen.height / ConstCommon.tagetScreenHeight),0.6f);
		
		//----------------------------------------
		
		int temp = PlayerPrefs.GetInt("Stage");
		// The loop unlocks levels 1 to Stage in order. Stage must be at most 72, since both lists
		// have 72 entries and a larger value would index past them.
		for (int i = 0; i < temp; i++) {
			//----------------------------------
			Vector3 tempO =listMap[i].transform.localPosition ;
			// An unlocked button moves from z = -2 to -4, the depth of the padlocks, which brings
			// it forward to the front layer.
			tempO.z=-4;
			// listMap keeps its reference to the moved button, so later code can still reach
			// unlocked buttons through it.
			listMap[i].transform.localPosition=tempO;
			//---------------
			Destroy (listMapLock[i]);
		}
	}
}
