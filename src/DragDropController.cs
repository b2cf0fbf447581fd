/*
 * Lets the player press, move and release 2D objects under the pointer, and reports each gesture
 * to the game controller. OnPointerDown raycasts at the pointer, takes the last hit and passes it
 * to the Trash and GameController. OnDragBegin and OnDrag then shift it by the pointer's offset
 * between calls, and OnPointerUp ends the drag and clears this state. Presses and releases do
 * nothing while a popup is shown or save/load is active.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragDropController : MonoBehaviour {

	private Singleton _Singleton;

	public GameController GC_Controller;

	// ドラッグ前に掴んでいた位置
	private Vector2 beforeDragPos;

	// ドラッグ中のオブジェクト
	private GameObject dragItem;

	// ドラッグ中のオブジェクトのワールド座標から推定したマウス座標
	private Vector3 dragItemPos;

	// 現在ポイントしている位置にあるオブジェクト
	RaycastHit2D[] hit;

	public Trash T_Trash;

	bool moving_flag;

	void Start()
	{
		_Singleton = Singleton.instance;
	}

	void OnDestroy()
	{
		_Singleton = null;

		GC_Controller = null;

		T_Trash = null;
	}

	private static Vector3 GetMouseWorldPos()
	{
		return Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	public void OnDragBegin()
	{
		moving_flag = true;

		// Sets the baseline so the first OnDrag moves the object by the distance since the drag
		// began.
		beforeDragPos = GetMouseWorldPos ();
	}

	public void OnPointerDown()
	{
		if (_Singleton.GetShowInAppPopup() || _Singleton.GetShowSettingPopup() || _Singleton.GetShowTutorialPopup() || _Singleton.GetShowInfoPopup() || GC_Controller.GetSaveLoad()) {

			return;
		}

		dragItemPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		
		hit = Physics2D.RaycastAll(dragItemPos, Vector2.zero);


		if (hit.Length > 0) {

			dragItem = GameObject.Find (hit [hit.Length - 1].collider.name);

			if (null != dragItem) {


				T_Trash.SetObjectName(hit [hit.Length - 1].collider.name);
				
				GC_Controller.DragBegin (dragItem);
			}
				
		} else {

			return;
		}
	}

	public void OnDrag()
	{
		if (null != dragItem) {

			Vector3 nowMousePos = GetMouseWorldPos();
			
			float diffX = nowMousePos.x - beforeDragPos.x;
			float diffY = nowMousePos.y - beforeDragPos.y;
			
			dragItemPos = dragItem.transform.position;
			// Only x and y change, so the object keeps its depth; a pointer move from (1,1) to
			// (1.5,0.8) shifts it by (0.5,-0.2).
			dragItemPos.x += diffX;
			dragItemPos.y += diffY;
			
			dragItem.transform.position = dragItemPos;
			
			beforeDragPos = nowMousePos;
		}	
	}

	public void OnPointerUp()
	{
		if (_Singleton.GetShowInAppPopup() || _Singleton.GetShowSettingPopup() || _Singleton.GetShowTutorialPopup() || _Singleton.GetShowInfoPopup() || GC_Controller.GetSaveLoad()) {

			return;
		}
		
		bool delete_check = false;

		// A release with no OnDragBegin since the press is a tap, and a tap on a speech bubble
		// asks DragEnd to delete it.
		if (!moving_flag && null != dragItem) {

			if(dragItem.name.Contains("Image_SpeechBubble")) {

				delete_check = true;
			}
		}
		
		if (null != dragItem) {

			GC_Controller.DragEnd (dragItem, delete_check);
		}
				
		// Clearing here stops later OnDrag calls from moving the released object.
		dragItem = null;

		T_Trash.SetObjectName(string.Empty);

		moving_flag = false;
	}

	// Only the uncalled GameController.AutoMoveLoop asks for this: a move is a drag.
	public bool IsAutoMoveDone() { return !moving_flag; }
}
