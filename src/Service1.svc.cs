/*
 * Turns phone keypad digit sequences into matching words from a word list. readFromWordsText maps
 * each line of english-words.txt to a digit key through generateKey and groups lines that share a
 * key in a static dictionary seen by every instance; loadDictionary fills it under a lock and,
 * once a read succeeds, never again. getPredictiveText returns the whole list for an exact key
 * match, otherwise a prefix of one matching word as long as the input, otherwise one dash per key
 * press. Before loadDictionary runs the dictionary is empty, so every non-null lookup returns
 * dashes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.IO;

namespace Lab_3_Web_Service_1._0
{
    public class Service1 : IService1
    {
        //Fields
        private List<string> completeWords;
        /// <summary>
        /// Both lists are replaced at the start of each getPredictiveText call, so nothing carries
        /// over between calls.
        /// </summary>
        private List<string> validPrefix;
        /// <summary>
        /// Keys are digit strings from generateKey; each value lists, in file order, the lines that
        /// map to that key, so "cat" and "act" share the key "228".
        /// </summary>
        private static Dictionary<string, List<string>> validWords = new Dictionary<string, List<string>>();
        /// <summary>
        /// Static, like validWords, so the file is read into the shared dictionary only once,
        /// whichever instance calls loadDictionary.
        /// </summary>
        private static bool loadedDictionary = false;
        /// <summary>
        /// Held while loading, so instances that call loadDictionary at once read the file in turn.
        /// </summary>
        private static readonly object loadLock = new object();

        //Methods
        public void loadDictionary()
        {
            lock (loadLock)
            {
                if (!loadedDictionary)
                {
                    this.readFromWordsText();
                    loadedDictionary = true;
                }
            }
        }

        /// <summary>
        /// With "cat" stored under the only key "228", input "228" returns the stored list, "22"
        /// returns ["ca"] and "99" returns ["--"].
        /// </summary>
        public List<string> getPredictiveText(string keyPresses)
        {
            //variables
            List<string> toReturn = new List<string>();

            completeWords = new List<string>();
            validPrefix = new List<string>();

            try
            {   
                // A null input skips every branch and returns the empty list.
                if (keyPresses != null && validWords != null){
                    if(validWords.ContainsKey(keyPresses))
                    {
                        // On an exact match the stored list itself is returned, not a copy.
                        validWords.TryGetValue(keyPresses, out completeWords);
                        toReturn = completeWords;
                    }
                    else if(!validWords.ContainsKey(keyPresses))
                    {
                        // Keys are scanned in the dictionary's enumeration order, and the first
                        // key that extends the input ends the search with a single suggestion.
                        foreach(string item in validWords.Keys)
                        {
                            if(item.StartsWith(keyPresses))
                            {
                                List<string> matchingWords = null;
                                validWords.TryGetValue(item, out matchingWords);
                                string returnString = "";
                                // Only the first word in that key's list supplies the prefix.
                                foreach (string toPrefix in matchingWords)
                                {
                                    // A word has at least as many characters as its key, and the
                                    // key is at least as long as the input, so this cut stays in
                                    // range; it counts characters, not letters, so punctuation
                                    // inside the word is included.
                                    returnString = toPrefix.Substring(0, keyPresses.Length);
                                    break;
                                }

                                validPrefix.Add(returnString);
                                toReturn = validPrefix;

                                return toReturn;
                            }
                        }

                        //if there is no similar, blank string
                        List<string> toCompleteReturn = new List<string>();
                        StringBuilder toReturnLine = new StringBuilder("");

                        for (int i = 0; i < keyPresses.Length; i++)
                        {
                            toReturnLine.Append("-");
                        }

                        toCompleteReturn.Add(toReturnLine.ToString());
                        toReturn = toCompleteReturn;
                        
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are only logged, and whatever toReturn held at that point is still
                // returned.
                System.Console.WriteLine(e.Message);
                System.Console.WriteLine(e.StackTrace);
            }

            return toReturn;
        }

        private void readFromWordsText()
        {
            try
            {
                // The word list is looked for in the process's working directory, joined with a
                // Windows path separator.
                string path = Directory.GetCurrentDirectory();
                path += "\\english-words.txt";

                using (StreamReader fileReader = new StreamReader(path))
                {
                    while(true)
                    {
                        string line = fileReader.ReadLine();
                        if (line == null)
                        {
                            break;
                        }

                        // The key comes from the lowercased line, but the line is stored as read,
                        // so returned words keep their original case.
                        string key = generateKey(line.ToLower());
                        List<string> results;

                        validWords.TryGetValue(key, out results);

                        // TryGetValue leaves results null for a new key, so the first line for
                        // that key starts its list.
                        if(results == null)
                        {
                            results = new List<string>();
                            results.Add(line);
                            validWords.Add(key, results);
                        }
                        else
                        {
                            results.Add(line);
                        }
                    }
                }
            }
            catch(Exception e)
            {
                System.Console.WriteLine("The file could not be read:");
                System.Console.WriteLine(e.Message);
                System.Console.WriteLine(e.StackTrace);
                // Rethrown, so loadDictionary fails and stays unloaded, to be tried again.
                throw;
            }
        }

        /// <summary>
        /// Maps each letter to its digit on a phone keypad; any other character adds nothing, so
        /// "hello" gives "43556" and a line without letters gives an empty key.
        /// </summary>
        private string generateKey(string line)
        {
            char[] keyAsChars = line.ToCharArray();
            StringBuilder concatKey = new StringBuilder("");

            foreach (char c in keyAsChars)
            {
                if (c == 'a' || c == 'b' || c == 'c')
                    concatKey.Append(2);
                else if (c == 'd' || c == 'e' || c == 'f')
                    concatKey.Append(3);
                else if (c == 'g' || c == 'h' || c == 'i')
                    concatKey.Append(4);
                else if (c == 'j' || c == 'k' || c == 'l')
                    concatKey.Append(5);
                else if (c == 'm' || c == 'n' || c == 'o')
                    concatKey.Append(6);
                else if (c == 'p' || c == 'q' || c == 'r' || c == 's')
                    concatKey.Append(7);
                else if (c == 't' || c == 'u' || c == 'v')
                    concatKey.Append(8);
                else if (c == 'w' || c == 'x' || c == 'y' || c == 'z')
                    concatKey.Append(9);
            }

            return concatKey.ToString();
        }
    }
}
