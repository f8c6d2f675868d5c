// Stand-in for the Unity engine (UnityEngine), which is not available here: immediate-mode GUI.
// Each frame's OnGUI calls are recorded as that frame's screen (kind, text, position with group and
// scroll offsets applied); a click or slider move typed by the user is answered by the matching
// control in the next frame, as a mouse click would be.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GuiItem
	{
		public int Number; public string Kind; public string Text; public Rect Rect; public float Value; public string Owner;
		public override string ToString()
		{
			return "#" + Number + " " + Kind + " " + (Text ?? "").Replace("\n", "\\n") + (Kind == "Slider" ? " = " + Value : "")
				+ " @" + (int)Rect.x + "," + (int)Rect.y + " " + (int)Rect.width + "x" + (int)Rect.height;
		}
	}

	public static class GUI
	{
		static List<GuiItem> building = new List<GuiItem>(), last = new List<GuiItem>();
		static readonly Stack<Vector2> offsets = new Stack<Vector2>();
		static Vector2 offset;
		// A pending click: the text of the button and which of the buttons with that text it is.
		static string clickText; static int clickIndex = -1, slideIndex = -1; static float slideValue;
		static Dictionary<string, int> seen = new Dictionary<string, int>();
		static int sliders;
		internal static string currentOwner;

		public static GUISkin skin;
		public static int depth;
		public static bool enabled = true;
		public static Color color = Color.white;
		public static string tooltip = "";

		/// <summary>The last complete frame's screen.</summary>
		public static IList<GuiItem> Screen { get { return last; } }

		/// <summary>Clicks, in the next frame, the first button whose text is <paramref name="text"/> (or contains it).</summary>
		public static bool Click(string text)
		{
			GuiItem b = last.FirstOrDefault(i => i.Kind == "Button" && i.Text == text) ?? last.FirstOrDefault(i => i.Kind == "Button" && i.Text != null && i.Text.Contains(text));
			return b != null && Click(b.Number);
		}
		/// <summary>Clicks, in the next frame, the button numbered <paramref name="number"/> on the last screen.</summary>
		public static bool Click(int number)
		{
			GuiItem b = last.FirstOrDefault(i => i.Number == number && i.Kind == "Button");
			if (b == null) return false;
			clickText = b.Text;
			clickIndex = last.Where(i => i.Kind == "Button" && i.Text == b.Text).ToList().IndexOf(b);
			return true;
		}
		/// <summary>Moves, in the next frame, the slider numbered <paramref name="number"/> on the last screen.</summary>
		public static bool Slide(int number, float value)
		{
			GuiItem s = last.FirstOrDefault(i => i.Number == number && i.Kind == "Slider");
			if (s == null) return false;
			slideIndex = last.Where(i => i.Kind == "Slider").ToList().IndexOf(s);
			slideValue = value;
			return true;
		}

		internal static void Reset() { building = new List<GuiItem>(); last = new List<GuiItem>(); clickText = null; clickIndex = slideIndex = -1; skin = null; depth = 0; enabled = true; }
		internal static void BeginFrame() { building = new List<GuiItem>(); seen.Clear(); sliders = 0; offsets.Clear(); offset = Vector2.zero; tooltip = ""; }
		internal static void BeginBehaviour(string owner) { offsets.Clear(); offset = Vector2.zero; currentOwner = owner; }
		internal static void EndFrame() { last = building; clickText = null; clickIndex = slideIndex = -1; }

		static GuiItem Add(string kind, Rect r, string text)
		{
			var item = new GuiItem { Number = building.Count, Kind = kind, Text = text ?? "", Rect = new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height), Owner = currentOwner };
			building.Add(item);
			return item;
		}
		static string Name(Texture t) { return t && !string.IsNullOrEmpty(t.name) ? "[" + t.name + "]" : ""; }

		public static void Box(Rect position, string text) { Add("Box", position, text); }
		/// <summary>
		/// The style argument is ignored here and in the other overloads that take a GUIStyle,
		/// unlike Unity, which draws the control with that style.
		/// </summary>
		public static void Box(Rect position, string text, GUIStyle style) { Add("Box", position, text); }
		public static void Label(Rect position, string text) { Add("Label", position, text); }
		public static void Label(Rect position, string text, GUIStyle style) { Add("Label", position, text); }
		public static void DrawTexture(Rect position, Texture image) { Add("Texture", position, Name(image)); }

		public static bool Button(Rect position, string text) { return Pressed(Add("Button", position, text)); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text); }
		public static bool Button(Rect position, Texture image) { return Pressed(Add("Button", position, Name(image))); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, image); }
		public static bool Button(Rect position, GUIContent content)
		{
			GuiItem b = Add("Button", position, content.text != null && content.text != "" ? content.text : Name(content.image));
			Vector3 m = Input.mousePosition;
			if (b.Rect.Contains(new Vector2(m.x, UnityEngine.Screen.height - m.y))) tooltip = content.tooltip;
			return Pressed(b);
		}

		static bool Pressed(GuiItem b)
		{
			int n;
			seen.TryGetValue(b.Text, out n);
			seen[b.Text] = n + 1;
			if (!enabled || clickText == null || b.Text != clickText || n != clickIndex) return false;
			clickText = null;
			return true;
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
		{
			if (sliders++ == slideIndex) { value = Mathf.Clamp(slideValue, Math.Min(leftValue, rightValue), Math.Max(leftValue, rightValue)); slideIndex = -1; }
			Add("Slider", position, "").Value = value;
			return value;
		}

		/// <summary>
		/// Only the offset is applied, and controls outside the group rectangle are still recorded,
		/// unlike Unity, which clips them to the group.
		/// </summary>
		public static void BeginGroup(Rect position) { offsets.Push(offset); offset = new Vector2(offset.x + position.x, offset.y + position.y); }
		public static void EndGroup() { if (offsets.Count > 0) offset = offsets.Pop(); }
		/// <summary>
		/// The scroll position is returned unchanged and nothing is clipped or given scrollbars,
		/// unlike Unity, which returns the position as the user has scrolled it.
		/// </summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			offsets.Push(offset);
			offset = new Vector2(offset.x + position.x - scrollPosition.x, offset.y + position.y - scrollPosition.y);
			return scrollPosition;
		}
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
		{
			return BeginScrollView(position, scrollPosition, viewRect);
		}
		public static void EndScrollView() { EndGroup(); }
	}

	public class GUIStyle
	{
		public string name = "";
		/// <summary>
		/// The string only becomes the style's name here, unlike Unity, which looks the style up by
		/// that name in the current skin.
		/// </summary>
		public static implicit operator GUIStyle(string name) { return new GUIStyle { name = name }; }
	}

	public class GUISkin : Object { }

	public class GUIContent
	{
		public string text = "", tooltip = "";
		public Texture image;
		public GUIContent(Texture image, string tooltip) { this.image = image; this.tooltip = tooltip; }
		public GUIContent(string text) { this.text = text; }
	}

	public class Texture : Object { }

	public enum TextureFormat { ARGB32 = 5, RGB24 = 3, RGBA32 = 4 }

	public class Texture2D : Texture
	{
		readonly int width, height;
		readonly Color[] pixels;
		/// <summary>
		/// The format and mipmap arguments are ignored, unlike Unity, where the format decides how
		/// pixels are stored; here every texture keeps full Color values that start transparent
		/// black, and EncodeToPNG always writes 8-bit RGBA.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; pixels = new Color[width * height]; }
		public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = color; }
		/// <summary>
		/// Apply has an empty body here, unlike Unity, where it uploads the pixel changes to the
		/// GPU; EncodeToPNG here reads the pixel array directly.
		/// </summary>
		public void Apply() { }
		// Nothing is rendered here, so the screen reads as the blank placeholder it is.
		public void ReadPixels(Rect source, int destX, int destY) { }

		public byte[] EncodeToPNG()
		{
			var raw = new System.IO.MemoryStream();
			for (int y = height - 1; y >= 0; y--)
			{
				raw.WriteByte(0);
				for (int x = 0; x < width; x++)
				{
					Color c = pixels[y * width + x];
					foreach (float f in new[] { c.r, c.g, c.b, c.a }) raw.WriteByte((byte)(Mathf.Clamp01(f) * 255f + 0.5f));
				}
			}
			var z = new System.IO.MemoryStream();
			using (var d = new System.IO.Compression.ZLibStream(z, System.IO.Compression.CompressionLevel.Optimal, true)) raw.WriteTo(d);
			var png = new System.IO.MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			var ihdr = new List<byte>();
			ihdr.AddRange(BigEndian(width)); ihdr.AddRange(BigEndian(height)); ihdr.AddRange(new byte[] { 8, 6, 0, 0, 0 });
			Chunk(png, "IHDR", ihdr.ToArray()); Chunk(png, "IDAT", z.ToArray()); Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}
		static byte[] BigEndian(int v) { return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }
		static void Chunk(System.IO.Stream s, string type, byte[] data)
		{
			byte[] head = System.Text.Encoding.ASCII.GetBytes(type);
			s.Write(BigEndian(data.Length), 0, 4); s.Write(head, 0, 4); s.Write(data, 0, data.Length);
			uint crc = 0xFFFFFFFF;
			foreach (byte b in head.Concat(data))
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			s.Write(BigEndian((int)~crc), 0, 4);
		}
	}

	public class GUIElement : Behaviour
	{
		// The element's screen rectangle, in pixels from the bottom left as Input.mousePosition counts.
		public Rect pixelRect;
		public bool HitTest(Vector3 screenPosition) { return pixelRect.Contains(new Vector2(screenPosition.x, screenPosition.y)); }
	}

	public class GUITexture : GUIElement { public Texture texture; }
}
