/*
 * Collects ad targeting through a chained Builder and turns it into an AdRequest. Each Builder
 * method stores one value and returns the same builder, so calls can be chained. Build passes the
 * builder to the private constructor, which takes a snapshot of it. An unset gender, birthday or
 * child-directed tag stays null, which keeps "not given" apart from any explicit value.
 */
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The targeting sent with an ad load, made with its Builder.
    /// </summary>
    public class AdRequest
    {
        public List<string> Keywords { get; private set; }
        public Gender? Gender { get; private set; }
        public DateTime? Birthday { get; private set; }
        public bool? TagForChildDirectedTreatment { get; private set; }
        public Dictionary<string, string> Extras { get; private set; }

        private AdRequest(Builder builder)
        {
            // The keyword list and extras are copied, so builder calls after Build do not change a
            // request already built, and one builder can build several independent requests.
            Keywords = new List<string>(builder.Keywords);
            Gender = builder.ChosenGender;
            Birthday = builder.ChosenBirthday;
            TagForChildDirectedTreatment = builder.ChildDirectedTreatmentTag;
            Extras = new Dictionary<string, string>(builder.Extras);
        }

        public class Builder
        {
            internal List<string> Keywords = new List<string>();
            internal Gender? ChosenGender;
            internal DateTime? ChosenBirthday;
            internal bool? ChildDirectedTreatmentTag;
            internal Dictionary<string, string> Extras = new Dictionary<string, string>();

            public Builder AddKeyword(string keyword)
            {
                // Duplicates are kept, so adding the same keyword twice lists it twice.
                Keywords.Add(keyword);
                return this;
            }

            public Builder SetGender(Gender gender)
            {
                ChosenGender = gender;
                return this;
            }

            public Builder SetBirthday(DateTime birthday)
            {
                ChosenBirthday = birthday;
                return this;
            }

            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
            {
                ChildDirectedTreatmentTag = tagForChildDirectedTreatment;
                return this;
            }

            public Builder AddExtra(string key, string value)
            {
                // Dictionary.Add throws ArgumentException for a key already added and
                // ArgumentNullException for a null key; a null value is accepted.
                Extras.Add(key, value);
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest(this);
            }
        }
    }
}
