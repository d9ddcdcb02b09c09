/*
 * When another 2D collider enters this trigger, its tag is set to this object's tag. For three
 * known tags, it also recolors the other object's sprite and its trail start to that tag's color
 * and fades the trail's end to white.
 */
using UnityEngine;

public class OnCollisionCircles : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // The tag is copied before the switch, so the switch really tests this object's tag. Any
        // other tag still gets copied but leaves the colors alone.
        collision.gameObject.tag = gameObject.tag;

        switch (collision.gameObject.tag)
        {
            case "Carnation Pink":
                {
                    // The entering object needs both a SpriteRenderer and a TrailRenderer here.
                    // Channels are 0–255 values divided by 255 because Color takes floats from 0
                    // to 1, e.g. 166/255 ≈ 0.65.
                    collision.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f / 255.0f, 166f / 255.0f, 201f / 255.0f, 1f);
                    collision.gameObject.GetComponent<TrailRenderer>().startColor = new Color(255f / 255.0f, 166f / 255.0f, 201f / 255.0f, 1f);
                    // The end color is opaque white in every case, so only the trail's start color
                    // changes between tags.
                    collision.gameObject.GetComponent<TrailRenderer>().endColor = new Color(255.0f / 255.0f, 255f / 255.0f, 255f / 255.0f, 1f);
                    break;
                }
            case "Periwinkle Blue":
                {
                    collision.gameObject.GetComponent<SpriteRenderer>().color = new Color(204f / 255.0f, 204f / 255.0f, 255f / 255.0f, 1f);
                    collision.gameObject.GetComponent<TrailRenderer>().startColor = new Color(204f / 255.0f, 204f / 255.0f, 255f / 255.0f, 1f);
                    collision.gameObject.GetComponent<TrailRenderer>().endColor = new Color(255.0f / 255.0f, 255f / 255.0f, 255f / 255.0f, 1f);
                    break;
                }
            case "OliveGreen":
                {
                    collision.gameObject.GetComponent<SpriteRenderer>().color = new Color(128f / 255.0f, 128f / 255.0f, 0f / 255.0f, 1f);
                    collision.gameObject.GetComponent<TrailRenderer>().startColor = new Color(128f / 255.0f, 128f / 255.0f, 0f / 255.0f, 1f);
                    collision.gameObject.GetComponent<TrailRenderer>().endColor = new Color(255.0f / 255.0f, 255f / 255.0f, 255f / 255.0f, 1f);
                    break;
                }
        }
    }
    
    void Update()
    {
        
    }
}
