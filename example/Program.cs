// The engine's part: builds the player as its scene holds it, sends Start, then reads commands.
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

class Program
{
    static void Main()
    {
        var root = new Transform();
        var player = root.Add(new AudioController { play = new Sprite(), pause = new Sprite(),
            minPitch = 0.5f, maxPitch = 2, minLowPass = 10, maxLowPass = 22000 });
        var audio = root.Add(new AudioSource { length = 60 });
        var filter = root.Add(new AudioLowPassFilter());
        // Each slider is built with minValue and maxValue of 0, and setting value clamps it into
        // that range before the controller's handler runs.
        var pitch = root.Add("PitchSlider", new Slider { onValueChanged = player.ManagePitch });
        var lowPass = root.Add("LowPassSlider", new Slider { onValueChanged = player.ManageLowPass });
        var image = root.Add("PlayButton", new Image());
        player.SendMessage("Start");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ');
            switch (words[0])
            {
                case "play": player.Play(); break;
                case "restart": player.Restart(); break;
                case "mute": player.Mute(); break;
                // The last word is parsed, so a bare pitch command parses the word pitch itself
                // and throws.
                case "pitch": pitch.value = float.Parse(words[^1]); break;
                case "lowpass": lowPass.value = float.Parse(words[^1]); break;
                // Advances playback by S times pitch, but only while playing; with pitch 2, wait
                // 30 reaches the length of 60, so time resets to 0 and playback stops.
                case "wait": audio.PlayOn(float.Parse(words[^1])); break;
                // An unknown result name makes the ad unready and leaves the result at Failed, the
                // enum's default.
                case "ad": Advertisement.ready = Enum.TryParse(words[^1], out Advertisement.result); break;
                default: Console.WriteLine("Commands: play, restart, mute, pitch N, lowpass N, wait S, ad R"); break;
            }
            // Update runs after every input line, including unknown commands.
            player.SendMessage("Update");
            // The button state comes from comparing the image's sprite with the controller's play
            // sprite.
            Console.WriteLine($"{(audio.isPlaying ? "playing" : "paused")} {audio.time}s [{(image.sprite == player.play ? "play" : "pause")}] pitch {audio.pitch} cutoff {filter.cutoffFrequency}{(audio.mute ? " muted" : "")}");
        }
    }
}
