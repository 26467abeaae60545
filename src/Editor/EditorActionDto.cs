/*
 * Holds the data of one editor action: a name, an entity type, a file path or URL, and optional
 * arguments. Each value lives in a private backing field behind a property. A setter raises
 * OnPropertyChanged, inherited from MinimalDto, only when the new text differs from the stored
 * text. Validation and UI code can read the Required and Display attributes on the properties, and
 * ToString lets list displays show the action by its name.
 */
using System;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using System.ComponentModel.DataAnnotations;

namespace Telrovik
{
    namespace BusinessObjects
    {
        namespace Editor
        {
            [Serializable]
            [EntityDisplay("Editor-Aktion", "Editor-Aktionen", Gender.Female)]
            public class EditorActionDto : MinimalDto
            {
                private string name;

                // ReSharper disable once MemberCanBePrivate.Global
                [Required]
                [Display(Order = 1)]
                public string Name
                {
                    get => name;
                    set
                    {
                        // The comparison is ordinal, so a change in letter case counts as a change
                        // and notifies. Two nulls compare equal, so assigning null to an unset
                        // name raises nothing.
                        if (!string.Equals(name, value, StringComparison.Ordinal))
                        {
                            name = value;
                            // The string literal must match the property name exactly, because
                            // listeners match on it; renaming the property without updating this
                            // text silently breaks binding.
                            OnPropertyChanged("Name");
                        }
                    }
                }

	            private string entityType;

	            /// <summary>
	            /// EntityType carries no Display attribute, so unlike the other three properties it
	            /// gets no display order or caption here.
	            /// </summary>
	            [Required]
	            // ReSharper disable once MemberCanBePrivate.Global
	            public string EntityType
	            {
		            get => entityType;
		            set
		            {
			            if (!string.Equals(entityType, value, StringComparison.Ordinal))
			            {
				            entityType = value;
				            OnPropertyChanged("EntityType");
			            }
		            }
	            }

                private string filePathOrUrl;

                [Required]
                [Display(Order = 2, Name = "Pfad / URL")]
                // ReSharper disable once MemberCanBePrivate.Global
                public string FilePathOrUrl
                {
                    get => filePathOrUrl;
                    set
                    {
                        if (!string.Equals(filePathOrUrl, value, StringComparison.Ordinal))
                        {
                            filePathOrUrl = value;
                            OnPropertyChanged("FilePathOrUrl");
                        }
                    }
                }

                private string arguments;

                /// <summary>
                /// Arguments is the only one of the four properties without Required, so it may
                /// stay null or empty and still pass validation.
                /// </summary>
                [Display(Order = 3, Name = "Parameter")]
                // ReSharper disable once UnusedMember.Global
                public string Arguments
                {
                    get => arguments;
                    set
                    {

                        if (!string.Equals(arguments, value, StringComparison.Ordinal))
                        {
                            arguments = value;
                            OnPropertyChanged("Arguments");
                        }
                    }
                }


                /// <inheritdoc />
                public override string ToString()
                {
                    // Returns null while Name is unset, so callers that display this must allow
                    // for a null string.
                    return Name;
                }
            }
        }
    }
}
