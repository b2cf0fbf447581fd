using UnityEngine;

public class TextureContainer : MonoBehaviour
{
    public Texture2D texture;
}
