/*
 * Tracks a score that rises once per second, pauses and resumes play by toggling Time.timeScale,
 * and shows the button set b whenever play is stopped. game_over freezes time and blocks resuming,
 * so play then reloads the game scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class uiManager : MonoBehaviour
{
    public Text t;
    private int score;
    public bool gameOver;
    public Button[] b;
    // Start is called before the first frame update
    void Start()
    {
        gameOver = false;
        score = 0;
        // Invoke timing follows scaled time, so scoring stops while timeScale is zero.
        InvokeRepeating("scoreUpdate", 0.5f, 1f);
        t.text = "Score: " + score;
    }

    public void pause(){
        // Only the exact timeScale values 1 and 0 toggle; after game over, pause cannot resume.
        if(Time.timeScale == 1){
            Time.timeScale = 0;
            foreach (Button barang in b){
                barang.gameObject.SetActive(true);
            }
        }
        else if (Time.timeScale == 0 && gameOver == false) {
            Time.timeScale = 1;
            foreach (Button barang in b){
                barang.gameObject.SetActive(false);
            }
        }
    }

    public void initPlay(){
        SceneManager.LoadScene("game");
        // Resets timeScale, since a pause or game over may have left it at zero.
        Time.timeScale = 1;
    }

    public void play(){
        if(gameOver)
            SceneManager.LoadScene("game");
        else 
            foreach (Button barang in b){
                barang.gameObject.SetActive(false);
            }
        Time.timeScale = 1;
    }

    public void scoreUpdate(){
        if(gameOver == false){
            score += 1;
            t.text = "Score: " + score;
        }
    }

    public void game_over(){
        gameOver = true;
        foreach (Button barang in b){
                barang.gameObject.SetActive(true);
        }
        Time.timeScale = 0;
    }

    public void menu(){
        SceneManager.LoadScene("menu");
    }

    public void exit(){
        Application.Quit();
    }
}
