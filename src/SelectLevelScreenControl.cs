/*
 * Declares the state of a Unity MonoBehaviour: a camera, a background prefab, five numbered sets
 * of 72 tile objects, button objects, click flags, layout sizes and a level range. The public
 * GameObject fields are serialized, so their values come from the Inspector and the scene asset.
 * The private fields have no initializer and are not marked for serialization, so each holds null,
 * false or 0 until code assigns it. The static level counter is shared by all instances and starts
 * at 1. Awake runs once when the component loads, but its body is empty, so nothing is filled in
 * at that point.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;

public partial class SelectLevelScreenControl : MonoBehaviour
{
	/// <summary>
	/// Public and not marked otherwise, so Unity serializes it and the value saved in the Inspector
	/// is what the component sees at run time.
	/// </summary>
	public Camera camera;
	public GameObject bg;
	/// <summary>
	/// The four private background slots have no Inspector entry, unlike bg above, and stay null
	/// until code assigns them.
	/// </summary>
	private GameObject objBackground;
	private GameObject objBackgroundTwo;
	private GameObject objBackgroundThree;
	private GameObject objBackgroundFour;

	/// <summary>
	/// Seventy-two public slots, map1 through map72, set by hand in the Inspector. Numbering starts
	/// at 1, and a slot left empty reads as null at run time.
	/// </summary>
	public GameObject map1;
	public GameObject map2;
	public GameObject map3;
	public GameObject map4;
	public GameObject map5;
	public GameObject map6;
	public GameObject map7;
	public GameObject map8;
	public GameObject map9;
	public GameObject map10;
	public GameObject map11;
	public GameObject map12;
	public GameObject map13;
	public GameObject map14;
	public GameObject map15;
	public GameObject map16;
	public GameObject map17;
	public GameObject map18;
	public GameObject map19;
	public GameObject map20;
	public GameObject map21;
	public GameObject map22;
	public GameObject map23;
	public GameObject map24;
	public GameObject map25;
	public GameObject map26;
	public GameObject map27;
	public GameObject map28;
	public GameObject map29;
	public GameObject map30;
	public GameObject map31;
	public GameObject map32;
	public GameObject map33;
	public GameObject map34;
	public GameObject map35;
	public GameObject map36;
	public GameObject map37;
	public GameObject map38;
	public GameObject map39;
	public GameObject map40;
	public GameObject map41;
	public GameObject map42;
	public GameObject map43;
	public GameObject map44;
	public GameObject map45;
	public GameObject map46;
	public GameObject map47;
	public GameObject map48;
	public GameObject map49;
	public GameObject map50;
	public GameObject map51;
	public GameObject map52;
	public GameObject map53;
	public GameObject map54;
	public GameObject map55;
	public GameObject map56;
	public GameObject map57;
	public GameObject map58;
	public GameObject map59;
	public GameObject map60;
	public GameObject map61;
	public GameObject map62;
	public GameObject map63;
	public GameObject map64;
	public GameObject map65;
	public GameObject map66;
	public GameObject map67;
	public GameObject map68;
	public GameObject map69;
	public GameObject map70;
	public GameObject map71;
	public GameObject map72;

	/// <summary>
	/// clock is the only public clock reference. clock1 to clock72 are private, one for each of the
	/// 72 map numbers.
	/// </summary>
	public GameObject clock;
	/// <summary>
	/// None of these is serialized, so all 72 start null each time the component is loaded.
	/// </summary>
	private GameObject clock1;
	private GameObject clock2;
	private GameObject clock3;
	private GameObject clock4;
	private GameObject clock5;
	private GameObject clock6;
	private GameObject clock7;
	private GameObject clock8;
	private GameObject clock9;
	private GameObject clock10;
	private GameObject clock11;
	private GameObject clock12;
	private GameObject clock13;
	private GameObject clock14;
	private GameObject clock15;
	private GameObject clock16;
	private GameObject clock17;
	private GameObject clock18;
	private GameObject clock19;
	private GameObject clock20;
	private GameObject clock21;
	private GameObject clock22;
	private GameObject clock23;
	private GameObject clock24;
	private GameObject clock25;
	private GameObject clock26;
	private GameObject clock27;
	private GameObject clock28;
	private GameObject clock29;
	private GameObject clock30;
	private GameObject clock31;
	private GameObject clock32;
	private GameObject clock33;
	private GameObject clock34;
	private GameObject clock35;
	private GameObject clock36;
	private GameObject clock37;
	private GameObject clock38;
	private GameObject clock39;
	private GameObject clock40;
	private GameObject clock41;
	private GameObject clock42;
	private GameObject clock43;
	private GameObject clock44;
	private GameObject clock45;
	private GameObject clock46;
	private GameObject clock47;
	private GameObject clock48;
	private GameObject clock49;
	private GameObject clock50;
	private GameObject clock51;
	private GameObject clock52;
	private GameObject clock53;
	private GameObject clock54;
	private GameObject clock55;
	private GameObject clock56;
	private GameObject clock57;
	private GameObject clock58;
	private GameObject clock59;
	private GameObject clock60;
	private GameObject clock61;
	private GameObject clock62;
	private GameObject clock63;
	private GameObject clock64;
	private GameObject clock65;
	private GameObject clock66;
	private GameObject clock67;
	private GameObject clock68;
	private GameObject clock69;
	private GameObject clock70;
	private GameObject clock71;
	private GameObject clock72;

	/// <summary>
	/// slMap1 to slMap72 are private partners of map1 to map72 with matching numbers, so slMap n
	/// lines up with map n. They start null.
	/// </summary>
	private GameObject slMap1;
	private GameObject slMap2;
	private GameObject slMap3;
	private GameObject slMap4;
	private GameObject slMap5;
	private GameObject slMap6;
	private GameObject slMap7;
	private GameObject slMap8;
	private GameObject slMap9;
	private GameObject slMap10;
	private GameObject slMap11;
	private GameObject slMap12;
	private GameObject slMap13;
	private GameObject slMap14;
	private GameObject slMap15;
	private GameObject slMap16;
	private GameObject slMap17;
	private GameObject slMap18;
	private GameObject slMap19;
	private GameObject slMap20;
	private GameObject slMap21;
	private GameObject slMap22;
	private GameObject slMap23;
	private GameObject slMap24;
	private GameObject slMap25;
	private GameObject slMap26;
	private GameObject slMap27;
	private GameObject slMap28;
	private GameObject slMap29;
	private GameObject slMap30;
	private GameObject slMap31;
	private GameObject slMap32;
	private GameObject slMap33;
	private GameObject slMap34;
	private GameObject slMap35;
	private GameObject slMap36;
	private GameObject slMap37;
	private GameObject slMap38;
	private GameObject slMap39;
	private GameObject slMap40;
	private GameObject slMap41;
	private GameObject slMap42;
	private GameObject slMap43;
	private GameObject slMap44;
	private GameObject slMap45;
	private GameObject slMap46;
	private GameObject slMap47;
	private GameObject slMap48;
	private GameObject slMap49;
	private GameObject slMap50;
	private GameObject slMap51;
	private GameObject slMap52;
	private GameObject slMap53;
	private GameObject slMap54;
	private GameObject slMap55;
	private GameObject slMap56;
	private GameObject slMap57;
	private GameObject slMap58;
	private GameObject slMap59;
	private GameObject slMap60;
	private GameObject slMap61;
	private GameObject slMap62;
	private GameObject slMap63;
	private GameObject slMap64;
	private GameObject slMap65;
	private GameObject slMap66;
	private GameObject slMap67;
	private GameObject slMap68;
	private GameObject slMap69;
	private GameObject slMap70;
	private GameObject slMap71;
	private GameObject slMap72;

	/// <summary>
	/// A second public set of 72 Inspector slots, numbered the same way as map1 to map72, so slot n
	/// in this set lines up with slot n in that one.
	/// </summary>
	public GameObject cl_map1;
	public GameObject cl_map2;
	public GameObject cl_map3;
	public GameObject cl_map4;
	public GameObject cl_map5;
	public GameObject cl_map6;
	public GameObject cl_map7;
	public GameObject cl_map8;
	public GameObject cl_map9;
	public GameObject cl_map10;
	public GameObject cl_map11;
	public GameObject cl_map12;
	public GameObject cl_map13;
	public GameObject cl_map14;
	public GameObject cl_map15;
	public GameObject cl_map16;
	public GameObject cl_map17;
	public GameObject cl_map18;
	public GameObject cl_map19;
	public GameObject cl_map20;
	public GameObject cl_map21;
	public GameObject cl_map22;
	public GameObject cl_map23;
	public GameObject cl_map24;
	public GameObject cl_map25;
	public GameObject cl_map26;
	public GameObject cl_map27;
	public GameObject cl_map28;
	public GameObject cl_map29;
	public GameObject cl_map30;
	public GameObject cl_map31;
	public GameObject cl_map32;
	public GameObject cl_map33;
	public GameObject cl_map34;
	public GameObject cl_map35;
	public GameObject cl_map36;
	public GameObject cl_map37;
	public GameObject cl_map38;
	public GameObject cl_map39;
	public GameObject cl_map40;
	public GameObject cl_map41;
	public GameObject cl_map42;
	public GameObject cl_map43;
	public GameObject cl_map44;
	public GameObject cl_map45;
	public GameObject cl_map46;
	public GameObject cl_map47;
	public GameObject cl_map48;
	public GameObject cl_map49;
	public GameObject cl_map50;
	public GameObject cl_map51;
	public GameObject cl_map52;
	public GameObject cl_map53;
	public GameObject cl_map54;
	public GameObject cl_map55;
	public GameObject cl_map56;
	public GameObject cl_map57;
	public GameObject cl_map58;
	public GameObject cl_map59;
	public GameObject cl_map60;
	public GameObject cl_map61;
	public GameObject cl_map62;
	public GameObject cl_map63;
	public GameObject cl_map64;
	public GameObject cl_map65;
	public GameObject cl_map66;
	public GameObject cl_map67;
	public GameObject cl_map68;
	public GameObject cl_map69;
	public GameObject cl_map70;
	public GameObject cl_map71;
	public GameObject cl_map72;

	/// <summary>
	/// cl_slMap1 to cl_slMap72 pair with cl_map1 to cl_map72 the same way slMap pairs with map.
	/// Being private and unserialized, they hold null until assigned.
	/// </summary>
	private GameObject cl_slMap1;
	private GameObject cl_slMap2;
	private GameObject cl_slMap3;
	private GameObject cl_slMap4;
	private GameObject cl_slMap5;
	private GameObject cl_slMap6;
	private GameObject cl_slMap7;
	private GameObject cl_slMap8;
	private GameObject cl_slMap9;
	private GameObject cl_slMap10;
	private GameObject cl_slMap11;
	private GameObject cl_slMap12;
	private GameObject cl_slMap13;
	private GameObject cl_slMap14;
	private GameObject cl_slMap15;
	private GameObject cl_slMap16;
	private GameObject cl_slMap17;
	private GameObject cl_slMap18;
	private GameObject cl_slMap19;
	private GameObject cl_slMap20;
	private GameObject cl_slMap21;
	private GameObject cl_slMap22;
	private GameObject cl_slMap23;
	private GameObject cl_slMap24;
	private GameObject cl_slMap25;
	private GameObject cl_slMap26;
	private GameObject cl_slMap27;
	private GameObject cl_slMap28;
	private GameObject cl_slMap29;
	private GameObject cl_slMap30;
	private GameObject cl_slMap31;
	private GameObject cl_slMap32;
	private GameObject cl_slMap33;
	private GameObject cl_slMap34;
	private GameObject cl_slMap35;
	private GameObject cl_slMap36;
	private GameObject cl_slMap37;
	private GameObject cl_slMap38;
	private GameObject cl_slMap39;
	private GameObject cl_slMap40;
	private GameObject cl_slMap41;
	private GameObject cl_slMap42;
	private GameObject cl_slMap43;
	private GameObject cl_slMap44;
	private GameObject cl_slMap45;
	private GameObject cl_slMap46;
	private GameObject cl_slMap47;
	private GameObject cl_slMap48;
	private GameObject cl_slMap49;
	private GameObject cl_slMap50;
	private GameObject cl_slMap51;
	private GameObject cl_slMap52;
	private GameObject cl_slMap53;
	private GameObject cl_slMap54;
	private GameObject cl_slMap55;
	private GameObject cl_slMap56;
	private GameObject cl_slMap57;
	private GameObject cl_slMap58;
	private GameObject cl_slMap59;
	private GameObject cl_slMap60;
	private GameObject cl_slMap61;
	private GameObject cl_slMap62;
	private GameObject cl_slMap63;
	private GameObject cl_slMap64;
	private GameObject cl_slMap65;
	private GameObject cl_slMap66;
	private GameObject cl_slMap67;
	private GameObject cl_slMap68;
	private GameObject cl_slMap69;
	private GameObject cl_slMap70;
	private GameObject cl_slMap71;
	private GameObject cl_slMap72;

	/// <summary>
	/// Tile width and the gap between two tiles, a third of the width.
	/// </summary>
	private float sizeMap1;
	/// <summary>
	/// Neither X value has an initializer, so both read 0 until assigned. Positions worked out from
	/// them before then would all share the same X.
	/// </summary>
	private float gapMap1;
	/// <summary>
	/// Tile height and the gap between two rows, a fifth of the height. They are kept apart from
	/// the X values because a tile need not be square.
	/// </summary>
	private float sizeMap1Y;
	/// <summary>
	/// Like the X pair, these are plain floats that read 0 until code in the class sets them.
	/// </summary>
	private float gapMap1Y;
	/// <summary>
	/// Declared but not constructed, so listMap is null rather than empty until a List is created
	/// for it. Calling Add or Count on it before then throws NullReferenceException.
	/// </summary>
	private List<GameObject> listMap;
	/// <summary>
	/// Follows the same rule as listMap: it is null, not an empty list, until it is built.
	/// </summary>
	private List<GameObject> listMapLock;

	/// <summary>
	/// Six public button references set in the Inspector. Each plain name has a cl_ partner: home
	/// with cl_Home, next with cl_next, and back with cl_back.
	/// </summary>
	public GameObject home;
	public GameObject next;
	public GameObject cl_Home;
	public GameObject cl_next;
	public GameObject back;
	public GameObject cl_back;
	/// <summary>
	/// Fourteen private button slots in seven pairs, each plain object with a cl_ partner: Home,
	/// then Next and Back, each in a plain, Two and Three form. All start null.
	/// </summary>
	private GameObject objHome;
	private GameObject objcl_Home;
	private GameObject objNext;
	private GameObject objcl_Next;
	private GameObject objBack;
	private GameObject objcl_Back;
	private GameObject objNextTwo;
	private GameObject objcl_NextTwo;
	private GameObject objcl_BackTwo;
	private GameObject objBackTwo;
	private GameObject objNextThree;
	private GameObject objcl_NextThree;
	private GameObject objcl_BackThree;
	private GameObject objBackThree;

	/// <summary>
	/// Eight bools, all false by default because none has an initializer: selectMap, plus one click
	/// flag for each of the seven button pairs declared above.
	/// </summary>
	private bool selectMap;
	private bool clickNext;
	private bool clickBack;
	private bool clickHome;
	private bool clickNextTwo;
	private bool clickBackTwo;
	private bool clickNextThree;
	private bool clickBackThree;
	/// <summary>
	/// _x and _y start at 0.
	/// </summary>
	private float _x;
	private float _y;
	/// <summary>
	/// Starts at the origin, which is the same value as Vector3.zero. Vector3 is a struct, so
	/// assigning this field to another variable copies the value rather than sharing it.
	/// </summary>
	private Vector3 position = new Vector3(0f, 0f, 0f);
	/// <summary>
	/// The initializers 1 and 100 apply only to a newly added component. Because both fields are
	/// public and serialized, values saved in the Inspector replace them when the scene loads.
	/// </summary>
	public int minLevel = 1;
	public int maxLevel = 100;

	/// <summary>
	/// Static, so Unity does not serialize it and no one object owns it. Every instance reads and
	/// writes the same value, which starts at 1 and is not reset by loading another scene.
	/// </summary>
	public static int level = 1;

	/// <summary>
	/// Unity calls Awake once per instance when it loads, before any Start. The body is empty, so
	/// every private field above is still at its default after it runs.
	/// </summary>
	private void Awake()
{
}
}
