// The host's part of the engine: each scene that the scripts load by name is built here in code,
// with the objects that the scripts find by name or hold in fields, since the engine's scene files
// are not part of this repository.
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    public static void Register()
    {
        Engine.scenes["main_menu"] = MainMenu;
        Engine.scenes["how_to_play"] = HowToPlay;
        Engine.scenes["how_to_play_gp"] = HowToPlayGalahPanjang;
        Engine.scenes["tarik_upih"] = TarikUpih;
        Engine.scenes["galah_panjang"] = GalahPanjang;
        Engine.scenes["dropdown_sample"] = DropdownSampleScene;
    }

    static GameObject Obj(string name, GameObject parent = null)
    {
        GameObject obj = new GameObject(name);
        if (parent != null)
        {
            obj.transform.SetParent(parent.transform);
        }
        return obj;
    }

    static T Add<T>(string name, GameObject parent = null) where T : Component, new()
    {
        return Obj(name, parent).AddComponent<T>();
    }

    static TextMeshProUGUI Text(string name, GameObject parent = null)
    {
        return Add<TextMeshProUGUI>(name, parent);
    }

    /// <summary>
    /// A button with its label on its own object.
    /// </summary>
    static Button Btn(string name, GameObject parent = null)
    {
        Button button = Add<Button>(name, parent);
        button.gameObject.AddComponent<TextMeshProUGUI>();
        return button;
    }

    static TextMeshProUGUI Label(Button button)
    {
        return button.GetComponent<TextMeshProUGUI>();
    }

    /// <summary>
    /// An image whose missing art is a blank sprite named after it.
    /// </summary>
    static Image Picture(string name, GameObject parent = null)
    {
        Image image = Add<Image>(name, parent);
        image.sprite = new Sprite { name = name };
        return image;
    }

    static Sprite[] Blanks(string name, int count)
    {
        return Enumerable.Range(0, count).Select(index => new Sprite { name = name + "_" + index }).ToArray();
    }

    static GameObject Hide(GameObject obj)
    {
        obj.transform.localScale = new Vector3(0, 0);
        return obj;
    }

    /// <summary>
    /// An object whose collider is its scale, width by height, around its position.
    /// </summary>
    static GameObject Box(string name, GameObject parent, float x, float y, float width, float height)
    {
        GameObject box = Obj(name, parent);
        box.transform.localPosition = new Vector3(x, y);
        box.transform.localScale = new Vector3(width, height, 1);
        box.AddComponent<Collider2D>();
        return box;
    }

    /// <summary>
    /// A character prefab, kept out of the scene: a root with its animated skeleton as first child.
    /// </summary>
    static GameObject Character(string name, string skeleton, float size)
    {
        GameObject root = Engine.Prefab(Obj(name));
        GameObject body = Box(skeleton, root, 0, 0, size, size);
        body.AddComponent<Animator>();
        body.AddComponent<SpriteRenderer>();
        body.AddComponent<Rigidbody2D>();
        return root;
    }

    /// <summary>
    /// Sets a serialized field by name, private ones too, as the engine does from a scene.
    /// </summary>
    static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }

    static void DropdownSampleScene()
    {
        DropdownSample sample = Obj("dropdown_sample").AddComponent<DropdownSample>();
        Set(sample, "text", Text("text"));
        Set(sample, "dropdownWithoutPlaceholder", Add<TMP_Dropdown>("dropdown_without_placeholder"));
        TMP_Dropdown withPlaceholder = Add<TMP_Dropdown>("dropdown_with_placeholder");
        withPlaceholder.value = -1;
        Set(sample, "dropdownWithPlaceholder", withPlaceholder);
        Btn("button").onClick.AddListener(sample.OnButtonClick);
    }
}
