/*
 * Lets the player paint on a sprite. While the mouse button is held over this object's 2D
 * collider, a disc of InitialColor with a radius of radius pixels is stamped into a fresh copy of
 * the sprite's texture. That copy then replaces the sprite.
 */
using UnityEngine;

public class Painting : MonoBehaviour
{
    public float radius;
    public Color InitialColor;    
    RaycastHit2D hitInfo;

    void Update()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        if (Input.GetMouseButton(0))
        {
            // A zero-length ray acts as a point query at the cursor's world position.
            hitInfo = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (hitInfo && hitInfo.collider.gameObject == gameObject)
            {
                UpdateTexture();
            }
        }
        // Each painted frame leaves an old texture and sprite behind; unloading unused assets on
        // release frees them.
        if (Input.GetMouseButtonUp(0))
        {

            Resources.UnloadUnusedAssets();

        }       
    }    

    /// <summary>
    /// Relies on hitInfo from the latest raycast. It maps the hit point into pixel coordinates
    /// through the collider bounds: with bounds starting at x -2, 4 wide, over a 256-pixel texture,
    /// a hit at x 0 gives X = 2 * 64 = 128. The source texture must be readable for GetPixel.
    /// </summary>
    public Texture2D CopyTexture2D(Texture2D copiedTexture2D)
    {
        float diffX, diffY;
        Texture2D texture2d = new Texture2D(copiedTexture2D.width, copiedTexture2D.height);
        texture2d.filterMode = FilterMode.Bilinear;
        texture2d.wrapMode = TextureWrapMode.Clamp;

        int X = (int)((hitInfo.point.x - hitInfo.collider.bounds.min.x) * (copiedTexture2D.width / hitInfo.collider.bounds.size.x));
        int Y = (int)((hitInfo.point.y - hitInfo.collider.bounds.min.y) * (copiedTexture2D.height / hitInfo.collider.bounds.size.y));
        for (int x = 0; x < texture2d.width; x++)
        {
            for (int y = 0; y < texture2d.height; y++)
            {
                diffX = x - X;
                diffY = y - Y;
                if (diffX * diffX + diffY * diffY <= radius * radius)
                {
                    texture2d.SetPixel(x, y, InitialColor);
                }
                else
                {
                    texture2d.SetPixel(x, y, copiedTexture2D.GetPixel(x, y));
                }
            }
        }
        texture2d.Apply();      

        return texture2d;
    }
    public void UpdateTexture()
    {
       
        SpriteRenderer spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        Texture2D texture2d = CopyTexture2D(spriteRenderer.sprite.texture);
        string spriteName = spriteRenderer.sprite.name;
        // The new sprite keeps the old rect and a centred pivot, and the old name is copied back
        // onto it.
        spriteRenderer.sprite = Sprite.Create(texture2d, spriteRenderer.sprite.rect, new Vector2(0.5f, 0.5f));
        spriteRenderer.sprite.name = spriteName;
    }
}
