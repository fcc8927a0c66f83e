// Plays the host's part for the game's start: the build's scene list, the boot scene's one object
// with Assets/AdsIds and its Inspector values (placeholder ad unit ids), and about a second of
// frames. The engine's and the ad stand-ins' console lines tell what happened.
using System;
using Assets;
using UnityEngine;
using UnityEngine.SceneManagement;

Host.Start("Boot", "Tutorial", "MainMenu", "CharacterSelection", "Game");

GameObject boot = new GameObject("AdsIds");
boot.SetActive(false);
AdsIds ads = boot.AddComponent<AdsIds>();
ads.AdmobAppId = "app-id-placeholder";
ads.AdmobBannerId = "banner-id-placeholder";
ads.AdmobInterstitialId = "interstitial-id-placeholder";
ads.AdmobRewardedVideoId = "rewarded-id-placeholder";
ads.UseAdmobBannerAtBottom = true;
ads.UseAdmobRewardedVideo = true;
boot.SetActive(true);

Host.Step(1 / 60f, 60);

Scene opened = SceneManager.GetActiveScene();
Console.WriteLine("Open scene: " + opened.name + " (build index " + opened.buildIndex + "), AdsIds kept: " + (bool)AdsIds.Instance);
