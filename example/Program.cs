// Plays the host for the game's first scene, the main menu: builds the objects that MainMenu and
// TsAdsManager look up, runs the frames, then presses RateBtn and PlayBtn.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

Host.NewScene();
GameObject title = new GameObject("Title", typeof(SpriteRenderer), typeof(Animator));
new GameObject("Body", typeof(Animator));
new GameObject("RateParticles", typeof(TrailRenderer), typeof(Animator));
new GameObject("T1", typeof(TrailRenderer));
GameObject menu = new GameObject("MainMenu");
menu.AddComponent<TsAdsManager>().GooglePackage = "com.sample.hairsalon";
menu.AddComponent<MainMenu>();
GameObject play = new GameObject("PlayBtn", typeof(Animator), typeof(BoxCollider), typeof(tk2dButton));
GameObject rate = new GameObject("RateBtn", typeof(BoxCollider), typeof(tk2dButton));
foreach (GameObject button in new[] { play, rate })
{
    button.transform.localPosition = new Vector3(-8, -2, 0);
    button.GetComponent<tk2dButton>().targetObject = menu;
}
play.GetComponent<tk2dButton>().messageName = "Play";
rate.GetComponent<tk2dButton>().messageName = "Rate";

Host.Run(3);
Console.WriteLine("Title alpha: " + title.GetComponent<SpriteRenderer>().material.color.a);
Console.WriteLine("PlayBtn at " + play.transform.position);
Console.WriteLine("RateBtn at " + rate.transform.position);
Host.Click(rate);
Console.WriteLine("RateBtn opened " + Host.OpenedURL);
Host.Click(play);
Console.WriteLine("Active scene after PlayBtn: " + SceneManager.GetActiveScene().buildIndex);
