/*
 * Reads a whitespace-separated sentiment corpus for one language code and returns six tweet texts:
 * the three with the highest positive share, then the three with the highest negative share. Each
 * line ends in three scores (positive, neutral, negative), which are turned into percentages of
 * their sum. Both rankings are then built in one pass over the lines.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

public class Reader : MonoBehaviour {
    //this script calculates the worst and the best three tweets depending on the language of the chosen district
    public static List<string> top3(int lang)
    {
        // These three lists run in parallel, so index i in each describes the same corpus line.
        List<string> tweets = new List<string>();
        List<float> happy = new List<float>();
        List<float> sad = new List<float>();

        //checks which file is going to be read depending on the chosen language
        string fileName = string.Empty;
        // Codes 0 to 4 match the Basque, Catalan, English, Galician and Spanish labels in
        // Selected; any other code leaves fileName empty.
        switch(lang)
        {
            case 0: fileName = "/corpusSentiment_eu.txt"; break;
            case 1: fileName = "/corpusSentiment_ca.txt"; break;
            case 2: fileName = "/corpusSentiment_en.txt"; break;
            case 3: fileName = "/corpusSentiment_ga.txt"; break;
            case 4: fileName = "/corpusSentiment_es.txt"; break;
        }
        
        //reads the chosen file and stores the given evaluations in the lists happy and sad
        StreamReader sr = new StreamReader(Application.dataPath + fileName);
        while (!sr.EndOfStream)
        {
            // Split() with no arguments breaks on whitespace, so the last three tokens are the
            // scores and everything before them is the tweet.
            string[] line = sr.ReadLine().Split();
            if (line.Length > 4)
            {
                // All tokens but the last three are joined back with single spaces, e.g. "good day
                // 3 1 0" gives "good day".
                var range = line.Take(line.Length - 3);
                string words = string.Empty;
                for(int i=0; i<range.Count(); i++)
                {
                    words += range.ElementAt(i);
                    if (i + 1 < range.Count())
                        words += " ";
                }
                tweets.Add(words);
            }
            else if (line.Length > 0)
            {
                // Lines of one to four tokens keep only their first token as the tweet text.
                tweets.Add(line[0]);
            }

            float positive = float.Parse(line[line.Length-3]);
            float neutral = float.Parse(line[line.Length-2]);
            float negative = float.Parse(line[line.Length-1]);

            float happyPercent = 0;
            float sadPercent = 0;

            // When all three scores are zero, both percentages stay 0 instead of dividing by zero;
            // otherwise scores 2, 1, 1 give happy 50 and sad 25.
            if ( (positive+neutral+negative) > 0)
            {
                happyPercent = (positive / (positive + neutral + negative)) * 100;
                sadPercent = (negative / (positive + neutral + negative)) * 100;
            }

            happy.Add(happyPercent);
            sad.Add(sadPercent);
        }
        sr.Close();

        // Starting at -1 lets any percentage, which is at least 0, fill an empty slot, while h1 ≥
        // h2 ≥ h3 and s1 ≥ s2 ≥ s3 hold throughout.
        float h1 = -1;
        float h2 = -1;
        float h3 = -1;
        float s1 = -1;
        float s2 = -1;
        float s3 = -1;

        //creates a list with the worst and the best three tweets depending on which ones have better evaluations
        List<string> final_tweets = new List<string>();
        // Slots 0 to 2 hold the best tweets in order and slots 3 to 5 the most negative; with
        // fewer than three lines, the unfilled slots stay empty strings.
        for (int k = 0; k < 6; k++)
        {
            final_tweets.Add(string.Empty);
        }

        for (int i = 0; i < tweets.Count; i++)
        {
            // A new leader moves the old first and second down one place, and strict comparison
            // keeps the earlier tweet ahead on ties; e.g. happy values 50, 80, 60 end as 80, 60,
            // 50.
            if(happy[i] > h1)
            {
                h3 = h2;
                final_tweets[2] = final_tweets[1];
                h2 = h1;
                final_tweets[1] = final_tweets[0];
                h1 = happy[i];
                final_tweets[0] = tweets[i];
            }
            else if(happy[i] > h2)
            {
                h3 = h2;
                final_tweets[2] = final_tweets[1];
                h2 = happy[i];
                final_tweets[1] = tweets[i];
            }
            else if(happy[i] > h3)
            {
                h3 = happy[i];
                final_tweets[2] = tweets[i];
            }

            // The negative ranking is kept separately, so the same tweet can appear in both
            // halves.
            if (sad[i] > s1)
            {
                s3 = s2;
                final_tweets[5] = final_tweets[4];
                s2 = s1;
                final_tweets[4] = final_tweets[3];
                s1 = sad[i];
                final_tweets[3] = tweets[i];
            }
            else if (sad[i] > s2)
            {
                s3 = s2;
                final_tweets[5] = final_tweets[4];
                s2 = sad[i];
                final_tweets[4] = tweets[i];
            }
            else if (sad[i] > s3)
            {
                s3 = sad[i];
                final_tweets[5] = tweets[i];
            }
        }

        return final_tweets;

    }
}
