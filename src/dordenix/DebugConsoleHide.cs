/*
 * Toggles a popup when the user taps two regions in a set order. Update forwards each left click
 * to a handler built in Awake, which records 0 for Left and 1 for Right and clears the record on
 * any other spot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace dordenix
{

	public class DebugConsoleHide : MonoBehaviour
	{
		public RectTransform Left;
		public RectTransform Right;
		public RectTransform Popup;
		/// <summary>
		/// Sequence to match: 0 is a Left tap and 1 is a Right tap.
		/// </summary>
		public List<int> PRESS_KEY = new List<int>() {1,0,0,1,0,1,0 };
		public bool debug;
		Vector2 Size =new Vector2(75,75);
		Action<Vector3> mOnMouseDown;
		RectTransform rectTransform;
		void Update()
		{
			if (Input.GetMouseButtonDown(0))
			{
				mOnMouseDown?.Invoke(Input.mousePosition);
			}
		}

		void Awake()
		{
			rectTransform = GetComponent<RectTransform>();
			var press = new List<int>();
			// Declared as null first so AddPress can capture it. The real delegate is assigned
			// further down and read on each call.
			Action<List<int>> onAdd = null;
			void AddPress(int value)
			{
				press.Add(value);
				onAdd?.Invoke(press);
			}
			mOnMouseDown = mousePos =>
			{
				Vector2 localPoint = new Vector2();
				RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, mousePos, null, out localPoint);

				// Rect takes the local position as its minimum corner and sizeDelta as its size.
				var RectLeft = new Rect(Left.localPosition, Left.sizeDelta);
				var RectRight = new Rect(Right.localPosition, Right.sizeDelta);
				if (RectLeft.Contains(localPoint))
				{
					AddPress(0);
					if (debug)
						print(0);
					return;
				}
				else if (RectRight.Contains(localPoint))
				{
					AddPress(1);
					if (debug)
						print(1);
					return;
				}
				press.Clear();
				if (debug)
					print("clear");
			};



			onAdd = list =>
			{
				// The record is cleared each time it reaches this length, match or not, so a wrong
				// sequence is only dropped after PRESS_KEY.Count taps.
				if (list.Count >= PRESS_KEY.Count)
				{
					int index = 0;

					var matches = true;

					foreach (var item in list)
					{
						if (item != PRESS_KEY[index])
						{
							matches = false;
							break;
						}
						index++;
					}
					if (debug)
						print(matches);

					if (matches)
					{
						// Any size other than 75x75 counts as hidden, so a match shows the popup
						// from any other size.
						if (Popup.sizeDelta.Equals(Size))
						{
							Popup.sizeDelta = Vector2.zero;
						}
						else
							Popup.sizeDelta = Size;
						list.Clear();
						return;
					}
					list.Clear();
				}
			};
		}

	}
}
