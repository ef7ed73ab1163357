/*
 * Forwards Setup and Execute first to the base SkillDecorator behavior and then to an optional
 * inner decorator, so decorators can be chained one inside another.
 */
using UnityEngine;

namespace Next
{
    /// <summary>
    /// Wraps another decorator so setup and execution reach both.
    /// </summary>
    public class SummonSkillDecorator : SkillDecorator
     {
        /// <summary>
        /// May be null, in which case each call runs only the base behavior.
        /// </summary>
        private SkillDecorator decorateSkill;

            public SummonSkillDecorator (SkillDecorator decorateSkill ) {
                this.decorateSkill = decorateSkill;
            }

            public override void Setup( CharacterCtrl user ) {
                base.Setup( user );
                if ( decorateSkill != null ) {
                    decorateSkill.Setup( user );
                }
            }

            public override void Execute( SkillDecoratorInformation param ) {
                base.Execute( param );
                if ( decorateSkill != null ) {
                    decorateSkill.Execute( param );
                }
            }
    }
}
