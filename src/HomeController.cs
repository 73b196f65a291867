/*
 * Animates the home screen on load. The logo and three images each scale to one over 1.3 seconds,
 * and all four tweens start together. Their completion callbacks are empty, and Update does
 * nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HomeController : MonoBehaviour
{

    [SerializeField] private GameObject logo;
    [SerializeField] private GameObject img1;
    [SerializeField] private GameObject img2;
    [SerializeField] private GameObject img3;



    private void Start()
    {
        LeanTween.scale(logo, new Vector2(1, 1), 1.3f).setOnComplete(() =>
        {
            ;
        });

        LeanTween.scale(img1, new Vector2(1, 1), 1.3f).setOnComplete(() =>
        {
            ;
        });

        LeanTween.scale(img2, new Vector2(1, 1), 1.3f).setOnComplete(() =>
        {
            ;
        });

        LeanTween.scale(img3, new Vector2(1, 1), 1.3f).setOnComplete(() =>
        {
            ;
        });
    }

    private void Update()
    {

    }
}
