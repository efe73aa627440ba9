/*
 * Settles, in one call, every attack recorded against a single region by trading single units
 * between each attacking player's soldiers and cannons and the region's garrison, until one side
 * has none left. The region index selects the region, and every count, owner, population and slot
 * value is read and written through _mainscript, so nothing is returned. An unowned region is
 * attacked by players 1 to 4 in turn. An owned region first absorbs its owner's arriving units,
 * then faces the other three players in ascending order. Each attack fights whatever garrison the
 * previous one left, so an earlier capture turns that player's survivors into the defenders the
 * next attacker must beat.
 */
using UnityEngine;

public partial class updateGUI : MonoBehaviour {

	/// <summary>
	/// The index i goes unchanged to every _mainscript getter and setter. Each attacker loop only
	/// exits once that player's per-region counts are at most 0, and the owner's counts are zeroed
	/// after being merged. So for an owner from 0 to 4 with non-negative counts, all four
	/// per-player columns of region i are zero when the call returns. For any other owner value no
	/// branch runs and nothing changes.
	/// </summary>
	public virtual void f_BerechneKampf(int i) {

		// Bonus of a Stadtmauer, copied into bonus below when a slot holds one. It lowers the garrison's chance
		// of losing a duel between like units from 0.50 to 0.35.
		float bonusStadtmauer = 0.15f;
		// Loop flag shared by all the attacker loops. A loop runs while it is 1 and is set to 0 on
		// a capture or when the current attacker has no units left.
		int kampf = 1;
		// Only ever added to the threshold a roll must beat before the garrison loses a unit, so a
		// larger value favours the defenders. It stays 0 unless one of the slot checks matches.
		float bonus = 0;
		// Slots 1 to 5 are checked independently. Each match assigns rather than adds, so one
		// matching slot gives the same 0.15 as five.
		if(_mainscript.GetRegionSlot(i,1)==6)
			bonus = bonusStadtmauer;
		if(_mainscript.GetRegionSlot(i,2)==6)
			bonus = bonusStadtmauer;
		if(_mainscript.GetRegionSlot(i,3)==6)
			bonus = bonusStadtmauer;
		if(_mainscript.GetRegionSlot(i,4)==6)
			bonus = bonusStadtmauer;
		// The bonus is worked out only here, once per call, and every exchange in every branch
		// below reads this single value.
		if(_mainscript.GetRegionSlot(i,5)==6)
			bonus = bonusStadtmauer;

		// Region ohne Besitzer
		if(_mainscript.GetRegionOwner(i)==0)
		{
			// Already 1 from its declaration, but each attacker loop re-arms it the same way
			// because the loop before it always leaves it at 0.
			kampf = 1;
			// Each pass lets player 1 take part in up to four single-unit exchanges, then checks
			// for a capture and for player 1 running out. Every exchange removes exactly one unit.
			// Whenever both sides hold units, at least one exchange fires. So the loop ends after
			// at most as many passes as there are units in play.
			while(kampf==1)
			{
				// If player 1 sent nothing, the whole pass is skipped and the check at the bottom
				// ends the loop at once, leaving the region as it was.
				if(_mainscript.GetRegionSoldatenPlayer1(i)>0 || _mainscript.GetRegionKanonenPlayer1(i)>0)
				{
					// Soldier against soldier. The garrison loses one when the roll exceeds 0.50
					// plus the bonus, otherwise player 1 does. Random.value lies between 0 and 1,
					// so without the bonus each side loses about half of these duels. With the
					// bonus the garrison loses about 35%.
					if(_mainscript.GetRegionSoldatenPlayer1(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer1(i,_mainscript.GetRegionSoldatenPlayer1(i)-1);
					}
					// Cannon against cannon uses the same 0.50 threshold and odds as the soldier
					// duel. It runs in the same pass, so a player fielding both types can lose two
					// units per pass in these first two exchanges.
					if(_mainscript.GetRegionKanonenPlayer1(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer1(i,_mainscript.GetRegionKanonenPlayer1(i)-1);
					}
					// Player 1 soldiers against garrison cannons use 0.70, so a cannon falls about
					// 30% of the time, or 15% with the bonus. Counts are read fresh here: if the
					// soldier duel above took player 1's last soldier, this exchange is skipped.
					// Example without bonus: 2 soldiers against 1 soldier and 1 cannon, rolls 0.62
					// and 0.40, leaves the garrison with 0 soldiers and 1 cannon and player 1 with
					// 1 soldier.
					if(_mainscript.GetRegionSoldatenPlayer1(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.70f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer1(i,_mainscript.GetRegionSoldatenPlayer1(i)-1);
					}
					// Player 1 cannons against garrison soldiers use 0.30, the one exchange that
					// favours the attacker. A defending soldier falls about 70% of the time, or
					// 55% with the bonus.
					if(_mainscript.GetRegionKanonenPlayer1(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.30f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer1(i,_mainscript.GetRegionKanonenPlayer1(i)-1);
					}
					// Capture is tested only after all four exchanges, against the garrison as it
					// now stands. A region whose garrison was already empty falls on the first
					// pass without any roll.
					if(_mainscript.GetRegionSoldaten(i)<=0 && _mainscript.GetRegionKanonen(i)<=0)
					{
						kampf = 0;
						// Ownership passes to player 1. The loops for players 2 to 4 below still
						// run in this call and now attack player 1's new garrison.
						_mainscript.SetRegionOwner(i,1);
						// Integer halving, so a population of 13 becomes 6 and 9 becomes 4.
						_mainscript.SetRegionBevoelkerung(i,_mainscript.GetRegionBevoelkerung(i)/2);
						// The floor applies after halving and also lifts smaller results. 9 halves
						// to 4 and is raised to 5, 10 halves to exactly 5 and stays, and 0 ends up
						// as 5.
						if(_mainscript.GetRegionBevoelkerung(i)<=5)
							_mainscript.SetRegionBevoelkerung(i,5);
						// All five slots are emptied, so a captured region no longer matches the
						// slot checks at the top on a later call. The bonus already held in
						// bonus stays in force for the later attackers in this same call.
						_mainscript.SetRegionSlot(i, 1, 0);
						_mainscript.SetRegionSlot(i ,2, 0);
						_mainscript.SetRegionSlot(i ,3, 0);
						_mainscript.SetRegionSlot(i ,4, 0);
						_mainscript.SetRegionSlot(i ,5, 0);
						// Survivors are copied into the garrison before the player 1 counts are
						// zeroed. Reversing these steps would install an empty garrison. Example:
						// 3 soldiers and 1 cannon left become a garrison of 3 and 1.
						_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldatenPlayer1(i));
						_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonenPlayer1(i));
						// With player 1's column zeroed, no units stay recorded as attacking this
						// region. The check below then sets the flag to 0 as well.
						_mainscript.SetRegionSoldatenPlayer1(i,0);
						_mainscript.SetRegionKanonenPlayer1(i,0);
					}
				}
				// Runs on every pass, including skipped ones. So a defeated attacker, one whose
				// units moved into the garrison, and one who sent nothing all stop the loop here.
				if(_mainscript.GetRegionSoldatenPlayer1(i)<=0 && _mainscript.GetRegionKanonenPlayer1(i)<=0)
				{
					kampf = 0;
				}
			}

			// Player 2 attacks next, against whatever player 1's loop left behind. That is the
			// original defenders if player 1 was beaten, or player 1's survivors if the region was
			// taken.
			kampf = 1;
			while(kampf==1)
			{
				// The same four exchanges as player 1's loop. Only player 2's counts and the
				// garrison change.
				if(_mainscript.GetRegionSoldatenPlayer2(i)>0 || _mainscript.GetRegionKanonenPlayer2(i)>0)
				{
					if(_mainscript.GetRegionSoldatenPlayer2(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						// A roll of 0.55 beats the plain 0.50 and removes a garrison soldier. If a
						// slot matched, the threshold is 0.65 and the same roll costs player 2 a
						// soldier instead.
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer2(i,_mainscript.GetRegionSoldatenPlayer2(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer2(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer2(i,_mainscript.GetRegionKanonenPlayer2(i)-1);
					}
					// Player 2 soldiers against garrison cannons. With the bonus the threshold is
					// 0.85, so a roll of 0.80 costs player 2 a soldier while 0.90 destroys a
					// cannon.
					if(_mainscript.GetRegionSoldatenPlayer2(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.70f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer2(i,_mainscript.GetRegionSoldatenPlayer2(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer2(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.30f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer2(i,_mainscript.GetRegionKanonenPlayer2(i)-1);
					}
					// Emptying the garrison hands the region to player 2, even if player 1 took it
					// earlier in this call.
					if(_mainscript.GetRegionSoldaten(i)<=0 && _mainscript.GetRegionKanonen(i)<=0)
					{
						kampf = 0;
						_mainscript.SetRegionOwner(i,2);
						_mainscript.SetRegionBevoelkerung(i,_mainscript.GetRegionBevoelkerung(i)/2);
						if(_mainscript.GetRegionBevoelkerung(i)<=5)
							_mainscript.SetRegionBevoelkerung(i,5);
						_mainscript.SetRegionSlot(i, 1, 0);
						_mainscript.SetRegionSlot(i ,2, 0);
						_mainscript.SetRegionSlot(i ,3, 0);
						_mainscript.SetRegionSlot(i ,4, 0);
						_mainscript.SetRegionSlot(i ,5, 0);
						// Player 2's survivors become the whole garrison. Nothing is added to old
						// defenders, because a capture needs both garrison counts at most 0.
						_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldatenPlayer2(i));
						_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonenPlayer2(i));
						_mainscript.SetRegionSoldatenPlayer2(i,0);
						_mainscript.SetRegionKanonenPlayer2(i,0);
					}
				}
				// Player 2 is finished once both of its counts reach 0, whether by losses or by
				// moving into the garrison.
				if(_mainscript.GetRegionSoldatenPlayer2(i)<=0 && _mainscript.GetRegionKanonenPlayer2(i)<=0)
				{
					kampf = 0;
				}
			}

			// Player 3 attacks third, against the current holder's garrison, which may belong to
			// player 1 or 2 by now.
			kampf = 1;
			while(kampf==1)
			{
				if(_mainscript.GetRegionSoldatenPlayer3(i)>0 || _mainscript.GetRegionKanonenPlayer3(i)>0)
				{
					// Counts are re-read for each exchange, so a player 3 soldier lost here cannot
					// fight again in the same pass.
					if(_mainscript.GetRegionSoldatenPlayer3(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer3(i,_mainscript.GetRegionSoldatenPlayer3(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer3(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer3(i,_mainscript.GetRegionKanonenPlayer3(i)-1);
					}
					if(_mainscript.GetRegionSoldatenPlayer3(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.70f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer3(i,_mainscript.GetRegionSoldatenPlayer3(i)-1);
					}
					// Player 3 cannons against garrison soldiers. A roll of 0.40 beats 0.30 and
					// removes a soldier, but with the bonus threshold of 0.45 the same roll costs
					// player 3 a cannon.
					if(_mainscript.GetRegionKanonenPlayer3(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.30f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer3(i,_mainscript.GetRegionKanonenPlayer3(i)-1);
					}
					// Both garrison counts must be at most 0. A lone remaining cannon keeps the
					// region out of player 3's hands.
					if(_mainscript.GetRegionSoldaten(i)<=0 && _mainscript.GetRegionKanonen(i)<=0)
					{
						kampf = 0;
						// Ownership passes to player 3 in this branch.
						_mainscript.SetRegionOwner(i,3);
						_mainscript.SetRegionBevoelkerung(i,_mainscript.GetRegionBevoelkerung(i)/2);
						// Example: a population of 60 halves to 30 and stays above the floor,
						// while 11 halves to 5 and stays at exactly 5.
						if(_mainscript.GetRegionBevoelkerung(i)<=5)
							_mainscript.SetRegionBevoelkerung(i,5);
						_mainscript.SetRegionSlot(i, 1, 0);
						_mainscript.SetRegionSlot(i ,2, 0);
						_mainscript.SetRegionSlot(i ,3, 0);
						_mainscript.SetRegionSlot(i ,4, 0);
						_mainscript.SetRegionSlot(i ,5, 0);
						// Player 3's surviving soldiers and cannons replace the empty garrison
						// before player 3's own counts are cleared.
						_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldatenPlayer3(i));
						_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonenPlayer3(i));
						_mainscript.SetRegionSoldatenPlayer3(i,0);
						_mainscript.SetRegionKanonenPlayer3(i,0);
					}
				}
				// Player 3's loop ends here once both of its counts are at most 0.
				if(_mainscript.GetRegionSoldatenPlayer3(i)<=0 && _mainscript.GetRegionKanonenPlayer3(i)<=0)
				{
					kampf = 0;
				}
			}

			// Player 4 attacks last in an unowned region, so it fights whatever the first three
			// attacks left standing.
			kampf = 1;
			while(kampf==1)
			{
				if(_mainscript.GetRegionSoldatenPlayer4(i)>0 || _mainscript.GetRegionKanonenPlayer4(i)>0)
				{
					if(_mainscript.GetRegionSoldatenPlayer4(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer4(i,_mainscript.GetRegionSoldatenPlayer4(i)-1);
					}
					// Player 4 cannons can fight twice per pass: here against garrison cannons and
					// again below against garrison soldiers, each time with its own roll.
					if(_mainscript.GetRegionKanonenPlayer4(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer4(i,_mainscript.GetRegionKanonenPlayer4(i)-1);
					}
					if(_mainscript.GetRegionSoldatenPlayer4(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.70f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer4(i,_mainscript.GetRegionSoldatenPlayer4(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer4(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.30f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer4(i,_mainscript.GetRegionKanonenPlayer4(i)-1);
					}
					// A capture by player 4 is final for this call, because no attacker loop
					// follows.
					if(_mainscript.GetRegionSoldaten(i)<=0 && _mainscript.GetRegionKanonen(i)<=0)
					{
						kampf = 0;
						// Ownership passes to player 4.
						_mainscript.SetRegionOwner(i,4);
						_mainscript.SetRegionBevoelkerung(i,_mainscript.GetRegionBevoelkerung(i)/2);
						if(_mainscript.GetRegionBevoelkerung(i)<=5)
							_mainscript.SetRegionBevoelkerung(i,5);
						_mainscript.SetRegionSlot(i, 1, 0);
						_mainscript.SetRegionSlot(i ,2, 0);
						_mainscript.SetRegionSlot(i ,3, 0);
						_mainscript.SetRegionSlot(i ,4, 0);
						_mainscript.SetRegionSlot(i ,5, 0);
						// The garrison takes on player 4's survivors, and the next two lines clear
						// player 4's counts.
						_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldatenPlayer4(i));
						_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonenPlayer4(i));
						_mainscript.SetRegionSoldatenPlayer4(i,0);
						_mainscript.SetRegionKanonenPlayer4(i,0);
					}
				}
				// Once this last loop exits, every per-player count for the region is at most 0.
				if(_mainscript.GetRegionSoldatenPlayer4(i)<=0 && _mainscript.GetRegionKanonenPlayer4(i)<=0)
				{
					kampf = 0;
				}
			}
		}

		// Festung Player 1
		else if(_mainscript.GetRegionOwner(i)==1)
		{
			// Verteidiger die hinzugekommen sind
			_mainscript.SetRegionSoldaten(i,(_mainscript.GetRegionSoldatenPlayer1(i)+_mainscript.GetRegionSoldaten(i)));
			// Clearing player 1's own column right after adding it to the garrison keeps those
			// units from being added again. It also means player 1 never fights its own region,
			// since this branch has no player 1 loop.
			_mainscript.SetRegionSoldatenPlayer1(i,0);
			// Cannons are merged the same way, so a garrison of 4 cannons plus 2 arriving ones
			// makes 6.
			_mainscript.SetRegionKanonen(i,(_mainscript.GetRegionKanonenPlayer1(i)+_mainscript.GetRegionKanonen(i)));
			_mainscript.SetRegionKanonenPlayer1(i,0);

			// Player 2 strikes first here, at the owner's enlarged garrison.
			kampf = 1;
			while(kampf==1)
			{
				// Exchanges run only while player 2 still has a soldier or a cannon recorded for
				// this region.
				if(_mainscript.GetRegionSoldatenPlayer2(i)>0 || _mainscript.GetRegionKanonenPlayer2(i)>0)
				{
					if(_mainscript.GetRegionSoldatenPlayer2(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer2(i,_mainscript.GetRegionSoldatenPlayer2(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer2(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer2(i,_mainscript.GetRegionKanonenPlayer2(i)-1);
					}
					// Player 2 soldiers against garrison cannons. Without the bonus, a roll of
					// 0.75 removes a cannon and 0.65 removes a player 2 soldier.
					if(_mainscript.GetRegionSoldatenPlayer2(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.70f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer2(i,_mainscript.GetRegionSoldatenPlayer2(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer2(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.30f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer2(i,_mainscript.GetRegionKanonenPlayer2(i)-1);
					}
					// If player 2 empties the garrison, ownership moves from player 1 to player 2,
					// and players 3 and 4 then attack player 2's survivors.
					if(_mainscript.GetRegionSoldaten(i)<=0 && _mainscript.GetRegionKanonen(i)<=0)
					{
						kampf = 0;
						_mainscript.SetRegionOwner(i,2);
						// The owner changes before the population is halved, and the halving and
						// floor of 5 work exactly as in the unowned branch.
						_mainscript.SetRegionBevoelkerung(i,_mainscript.GetRegionBevoelkerung(i)/2);
						if(_mainscript.GetRegionBevoelkerung(i)<=5)
							_mainscript.SetRegionBevoelkerung(i,5);
						_mainscript.SetRegionSlot(i, 1, 0);
						_mainscript.SetRegionSlot(i ,2, 0);
						_mainscript.SetRegionSlot(i ,3, 0);
						_mainscript.SetRegionSlot(i ,4, 0);
						_mainscript.SetRegionSlot(i ,5, 0);
						// Player 2's survivors become the garrison before player 2's counts are
						// cleared.
						_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldatenPlayer2(i));
						_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonenPlayer2(i));
						_mainscript.SetRegionSoldatenPlayer2(i,0);
						_mainscript.SetRegionKanonenPlayer2(i,0);
					}
				}
				// Ends player 2's attack once both of its counts are at most 0.
				if(_mainscript.GetRegionSoldatenPlayer2(i)<=0 && _mainscript.GetRegionKanonenPlayer2(i)<=0)
				{
					kampf = 0;
				}
			}

			// Player 3 attacks whichever garrison is present now: player 1's, or player 2's after
			// a capture.
			kampf = 1;
			while(kampf==1)
			{
				if(_mainscript.GetRegionSoldatenPlayer3(i)>0 || _mainscript.GetRegionKanonenPlayer3(i)>0)
				{
					if(_mainscript.GetRegionSoldatenPlayer3(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer3(i,_mainscript.GetRegionSoldatenPlayer3(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer3(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer3(i,_mainscript.GetRegionKanonenPlayer3(i)-1);
					}
					if(_mainscript.GetRegionSoldatenPlayer3(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.70f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer3(i,_mainscript.GetRegionSoldatenPlayer3(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer3(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.30f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer3(i,_mainscript.GetRegionKanonenPlayer3(i)-1);
					}
					// A capture here gives the region to player 3, replacing player 1 or player 2
					// as owner.
					if(_mainscript.GetRegionSoldaten(i)<=0 && _mainscript.GetRegionKanonen(i)<=0)
					{
						kampf = 0;
						_mainscript.SetRegionOwner(i,3);
						_mainscript.SetRegionBevoelkerung(i,_mainscript.GetRegionBevoelkerung(i)/2);
						if(_mainscript.GetRegionBevoelkerung(i)<=5)
							_mainscript.SetRegionBevoelkerung(i,5);
						_mainscript.SetRegionSlot(i, 1, 0);
						_mainscript.SetRegionSlot(i ,2, 0);
						_mainscript.SetRegionSlot(i ,3, 0);
						_mainscript.SetRegionSlot(i ,4, 0);
						_mainscript.SetRegionSlot(i ,5, 0);
						// Player 3's survivors are copied into the garrison before its own counts
						// are zeroed.
						_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldatenPlayer3(i));
						_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonenPlayer3(i));
						_mainscript.SetRegionSoldatenPlayer3(i,0);
						_mainscript.SetRegionKanonenPlayer3(i,0);
					}
				}
				if(_mainscript.GetRegionSoldatenPlayer3(i)<=0 && _mainscript.GetRegionKanonenPlayer3(i)<=0)
				{
					kampf = 0;
				}
			}

			// Player 4 attacks last in a region owned by player 1.
			kampf = 1;
			while(kampf==1)
			{
				if(_mainscript.GetRegionSoldatenPlayer4(i)>0 || _mainscript.GetRegionKanonenPlayer4(i)>0)
				{
					if(_mainscript.GetRegionSoldatenPlayer4(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer4(i,_mainscript.GetRegionSoldatenPlayer4(i)-1);
					}
					// Cannon against cannon. With the bonus only rolls above 0.65 destroy a
					// garrison cannon.
					if(_mainscript.GetRegionKanonenPlayer4(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer4(i,_mainscript.GetRegionKanonenPlayer4(i)-1);
					}
					if(_mainscript.GetRegionSoldatenPlayer4(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.70f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer4(i,_mainscript.GetRegionSoldatenPlayer4(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer4(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.30f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer4(i,_mainscript.GetRegionKanonenPlayer4(i)-1);
					}
					// Player 4 takes the region only if both garrison counts are at most 0 after
					// this pass.
					if(_mainscript.GetRegionSoldaten(i)<=0 && _mainscript.GetRegionKanonen(i)<=0)
					{
						kampf = 0;
						_mainscript.SetRegionOwner(i,4);
						_mainscript.SetRegionBevoelkerung(i,_mainscript.GetRegionBevoelkerung(i)/2);
						if(_mainscript.GetRegionBevoelkerung(i)<=5)
							_mainscript.SetRegionBevoelkerung(i,5);
						_mainscript.SetRegionSlot(i, 1, 0);
						_mainscript.SetRegionSlot(i ,2, 0);
						_mainscript.SetRegionSlot(i ,3, 0);
						_mainscript.SetRegionSlot(i ,4, 0);
						_mainscript.SetRegionSlot(i ,5, 0);
						// Player 4's survivors become the garrison, and its own counts are then
						// cleared.
						_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldatenPlayer4(i));
						_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonenPlayer4(i));
						_mainscript.SetRegionSoldatenPlayer4(i,0);
						_mainscript.SetRegionKanonenPlayer4(i,0);
					}
				}
				if(_mainscript.GetRegionSoldatenPlayer4(i)<=0 && _mainscript.GetRegionKanonenPlayer4(i)<=0)
				{
					kampf = 0;
				}
			}
		}
		// Festung Player 2
		else if(_mainscript.GetRegionOwner(i)==2)
		{
			// Verteidiger die hinzugekommen sind
			_mainscript.SetRegionSoldaten(i,(_mainscript.GetRegionSoldatenPlayer2(i)+_mainscript.GetRegionSoldaten(i)));
			// Clearing player 2's column right after merging it ensures player 2 is never also
			// treated as an attacker of its own region.
			_mainscript.SetRegionSoldatenPlayer2(i,0);
			// Arriving player 2 cannons join the garrison, so 1 cannon held plus 3 arriving makes
			// 4.
			_mainscript.SetRegionKanonen(i,(_mainscript.GetRegionKanonenPlayer2(i)+_mainscript.GetRegionKanonen(i)));
			_mainscript.SetRegionKanonenPlayer2(i,0);

			// Player 1 attacks first here. The order is 1, 3, 4 because the owner, player 2, is
			// left out.
			kampf = 1;
			while(kampf==1)
			{
				if(_mainscript.GetRegionSoldatenPlayer1(i)>0 || _mainscript.GetRegionKanonenPlayer1(i)>0)
				{
					if(_mainscript.GetRegionSoldatenPlayer1(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer1(i,_mainscript.GetRegionSoldatenPlayer1(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer1(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer1(i,_mainscript.GetRegionKanonenPlayer1(i)-1);
					}
					// Player 1 soldiers against garrison cannons. Without the bonus each cannon
					// falls with about 30% odds per exchange.
					if(_mainscript.GetRegionSoldatenPlayer1(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.70f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer1(i,_mainscript.GetRegionSoldatenPlayer1(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer1(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.30f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer1(i,_mainscript.GetRegionKanonenPlayer1(i)-1);
					}
					// An empty garrison ends player 2's ownership in favour of player 1.
					if(_mainscript.GetRegionSoldaten(i)<=0 && _mainscript.GetRegionKanonen(i)<=0)
					{
						kampf = 0;
						_mainscript.SetRegionOwner(i,1);
						_mainscript.SetRegionBevoelkerung(i,_mainscript.GetRegionBevoelkerung(i)/2);
						if(_mainscript.GetRegionBevoelkerung(i)<=5)
							_mainscript.SetRegionBevoelkerung(i,5);
						_mainscript.SetRegionSlot(i, 1, 0);
						_mainscript.SetRegionSlot(i ,2, 0);
						_mainscript.SetRegionSlot(i ,3, 0);
						_mainscript.SetRegionSlot(i ,4, 0);
						_mainscript.SetRegionSlot(i ,5, 0);
						// Player 1's survivors become the garrison that players 3 and 4 must face
						// next.
						_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldatenPlayer1(i));
						_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonenPlayer1(i));
						_mainscript.SetRegionSoldatenPlayer1(i,0);
						_mainscript.SetRegionKanonenPlayer1(i,0);
					}
				}
				if(_mainscript.GetRegionSoldatenPlayer1(i)<=0 && _mainscript.GetRegionKanonenPlayer1(i)<=0)
				{
					kampf = 0;
				}
			}

			// Player 3 attacks next, against player 2's garrison or player 1's if the region has
			// already fallen.
			kampf = 1;
			while(kampf==1)
			{
				if(_mainscript.GetRegionSoldatenPlayer3(i)>0 || _mainscript.GetRegionKanonenPlayer3(i)>0)
				{
					if(_mainscript.GetRegionSoldatenPlayer3(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer3(i,_mainscript.GetRegionSoldatenPlayer3(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer3(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer3(i,_mainscript.GetRegionKanonenPlayer3(i)-1);
					}
					if(_mainscript.GetRegionSoldatenPlayer3(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.70f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer3(i,_mainscript.GetRegionSoldatenPlayer3(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer3(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.30f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer3(i,_mainscript.GetRegionKanonenPlayer3(i)-1);
					}
					// A capture here makes player 3 the owner.
					if(_mainscript.GetRegionSoldaten(i)<=0 && _mainscript.GetRegionKanonen(i)<=0)
					{
						kampf = 0;
						_mainscript.SetRegionOwner(i,3);
						_mainscript.SetRegionBevoelkerung(i,_mainscript.GetRegionBevoelkerung(i)/2);
						if(_mainscript.GetRegionBevoelkerung(i)<=5)
							_mainscript.SetRegionBevoelkerung(i,5);
						_mainscript.SetRegionSlot(i, 1, 0);
						_mainscript.SetRegionSlot(i ,2, 0);
						_mainscript.SetRegionSlot(i ,3, 0);
						_mainscript.SetRegionSlot(i ,4, 0);
						_mainscript.SetRegionSlot(i ,5, 0);
						_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldatenPlayer3(i));
						_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonenPlayer3(i));
						_mainscript.SetRegionSoldatenPlayer3(i,0);
						_mainscript.SetRegionKanonenPlayer3(i,0);
					}
				}
				if(_mainscript.GetRegionSoldatenPlayer3(i)<=0 && _mainscript.GetRegionKanonenPlayer3(i)<=0)
				{
					kampf = 0;
				}
			}

			// Player 4 attacks last in a region owned by player 2.
			kampf = 1;
			while(kampf==1)
			{
				if(_mainscript.GetRegionSoldatenPlayer4(i)>0 || _mainscript.GetRegionKanonenPlayer4(i)>0)
				{
					if(_mainscript.GetRegionSoldatenPlayer4(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer4(i,_mainscript.GetRegionSoldatenPlayer4(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer4(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer4(i,_mainscript.GetRegionKanonenPlayer4(i)-1);
					}
					if(_mainscript.GetRegionSoldatenPlayer4(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.70f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer4(i,_mainscript.GetRegionSoldatenPlayer4(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer4(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.30f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer4(i,_mainscript.GetRegionKanonenPlayer4(i)-1);
					}
					// If player 4 empties the garrison, it becomes the owner, and its units move
					// in below.
					if(_mainscript.GetRegionSoldaten(i)<=0 && _mainscript.GetRegionKanonen(i)<=0)
					{
						kampf = 0;
						_mainscript.SetRegionOwner(i,4);
						_mainscript.SetRegionBevoelkerung(i,_mainscript.GetRegionBevoelkerung(i)/2);
						if(_mainscript.GetRegionBevoelkerung(i)<=5)
							_mainscript.SetRegionBevoelkerung(i,5);
						_mainscript.SetRegionSlot(i, 1, 0);
						_mainscript.SetRegionSlot(i ,2, 0);
						_mainscript.SetRegionSlot(i ,3, 0);
						_mainscript.SetRegionSlot(i ,4, 0);
						_mainscript.SetRegionSlot(i ,5, 0);
						_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldatenPlayer4(i));
						_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonenPlayer4(i));
						_mainscript.SetRegionSoldatenPlayer4(i,0);
						_mainscript.SetRegionKanonenPlayer4(i,0);
					}
				}
				// The final loop for this branch ends here.
				if(_mainscript.GetRegionSoldatenPlayer4(i)<=0 && _mainscript.GetRegionKanonenPlayer4(i)<=0)
				{
					kampf = 0;
				}
			}
		}
		// Festung Player 3
		else if(_mainscript.GetRegionOwner(i)==3)
		{
			// Verteidiger die hinzugekommen sind
			_mainscript.SetRegionSoldaten(i,(_mainscript.GetRegionSoldatenPlayer3(i)+_mainscript.GetRegionSoldaten(i)));
			// Clearing player 3's column right after merging it keeps the owner's arriving units
			// from being counted again.
			_mainscript.SetRegionSoldatenPlayer3(i,0);
			// Arriving player 3 cannons are added to the cannons already stationed, then player
			// 3's column is cleared.
			_mainscript.SetRegionKanonen(i,(_mainscript.GetRegionKanonenPlayer3(i)+_mainscript.GetRegionKanonen(i)));
			_mainscript.SetRegionKanonenPlayer3(i,0);

			// Player 1 attacks first in a region held by player 3.
			kampf = 1;
			while(kampf==1)
			{
				if(_mainscript.GetRegionSoldatenPlayer1(i)>0 || _mainscript.GetRegionKanonenPlayer1(i)>0)
				{
					if(_mainscript.GetRegionSoldatenPlayer1(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer1(i,_mainscript.GetRegionSoldatenPlayer1(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer1(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer1(i,_mainscript.GetRegionKanonenPlayer1(i)-1);
					}
					if(_mainscript.GetRegionSoldatenPlayer1(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.70f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer1(i,_mainscript.GetRegionSoldatenPlayer1(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer1(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.30f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer1(i,_mainscript.GetRegionKanonenPlayer1(i)-1);
					}
					// When both garrison counts reach 0, player 1 takes the region from player 3.
					if(_mainscript.GetRegionSoldaten(i)<=0 && _mainscript.GetRegionKanonen(i)<=0)
					{
						kampf = 0;
						_mainscript.SetRegionOwner(i,1);
						_mainscript.SetRegionBevoelkerung(i,_mainscript.GetRegionBevoelkerung(i)/2);
						if(_mainscript.GetRegionBevoelkerung(i)<=5)
							_mainscript.SetRegionBevoelkerung(i,5);
						_mainscript.SetRegionSlot(i, 1, 0);
						_mainscript.SetRegionSlot(i ,2, 0);
						_mainscript.SetRegionSlot(i ,3, 0);
						_mainscript.SetRegionSlot(i ,4, 0);
						_mainscript.SetRegionSlot(i ,5, 0);
						// Player 1's surviving soldiers and cannons are installed as the new
						// garrison.
						_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldatenPlayer1(i));
						_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonenPlayer1(i));
						_mainscript.SetRegionSoldatenPlayer1(i,0);
						_mainscript.SetRegionKanonenPlayer1(i,0);
					}
				}
				if(_mainscript.GetRegionSoldatenPlayer1(i)<=0 && _mainscript.GetRegionKanonenPlayer1(i)<=0)
				{
					kampf = 0;
				}
			}

			// Player 2 attacks next, against player 3's garrison or player 1's after a capture.
			kampf = 1;
			while(kampf==1)
			{
				if(_mainscript.GetRegionSoldatenPlayer2(i)>0 || _mainscript.GetRegionKanonenPlayer2(i)>0)
				{
					if(_mainscript.GetRegionSoldatenPlayer2(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer2(i,_mainscript.GetRegionSoldatenPlayer2(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer2(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer2(i,_mainscript.GetRegionKanonenPlayer2(i)-1);
					}
					if(_mainscript.GetRegionSoldatenPlayer2(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.70f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer2(i,_mainscript.GetRegionSoldatenPlayer2(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer2(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.30f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer2(i,_mainscript.GetRegionKanonenPlayer2(i)-1);
					}
					// An empty garrison hands the region to player 2.
					if(_mainscript.GetRegionSoldaten(i)<=0 && _mainscript.GetRegionKanonen(i)<=0)
					{
						kampf = 0;
						_mainscript.SetRegionOwner(i,2);
						_mainscript.SetRegionBevoelkerung(i,_mainscript.GetRegionBevoelkerung(i)/2);
						if(_mainscript.GetRegionBevoelkerung(i)<=5)
							_mainscript.SetRegionBevoelkerung(i,5);
						_mainscript.SetRegionSlot(i, 1, 0);
						_mainscript.SetRegionSlot(i ,2, 0);
						_mainscript.SetRegionSlot(i ,3, 0);
						_mainscript.SetRegionSlot(i ,4, 0);
						_mainscript.SetRegionSlot(i ,5, 0);
						_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldatenPlayer2(i));
						_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonenPlayer2(i));
						_mainscript.SetRegionSoldatenPlayer2(i,0);
						_mainscript.SetRegionKanonenPlayer2(i,0);
					}
				}
				if(_mainscript.GetRegionSoldatenPlayer2(i)<=0 && _mainscript.GetRegionKanonenPlayer2(i)<=0)
				{
					kampf = 0;
				}
			}

			// Player 4 attacks last in a region owned by player 3.
			kampf = 1;
			while(kampf==1)
			{
				if(_mainscript.GetRegionSoldatenPlayer4(i)>0 || _mainscript.GetRegionKanonenPlayer4(i)>0)
				{
					if(_mainscript.GetRegionSoldatenPlayer4(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer4(i,_mainscript.GetRegionSoldatenPlayer4(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer4(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer4(i,_mainscript.GetRegionKanonenPlayer4(i)-1);
					}
					if(_mainscript.GetRegionSoldatenPlayer4(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.70f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer4(i,_mainscript.GetRegionSoldatenPlayer4(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer4(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.30f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer4(i,_mainscript.GetRegionKanonenPlayer4(i)-1);
					}
					// If player 4 wins, it becomes the owner, its units form the garrison, and its
					// own counts are zeroed.
					if(_mainscript.GetRegionSoldaten(i)<=0 && _mainscript.GetRegionKanonen(i)<=0)
					{
						kampf = 0;
						_mainscript.SetRegionOwner(i,4);
						_mainscript.SetRegionBevoelkerung(i,_mainscript.GetRegionBevoelkerung(i)/2);
						if(_mainscript.GetRegionBevoelkerung(i)<=5)
							_mainscript.SetRegionBevoelkerung(i,5);
						_mainscript.SetRegionSlot(i, 1, 0);
						_mainscript.SetRegionSlot(i ,2, 0);
						_mainscript.SetRegionSlot(i ,3, 0);
						_mainscript.SetRegionSlot(i ,4, 0);
						_mainscript.SetRegionSlot(i ,5, 0);
						_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldatenPlayer4(i));
						_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonenPlayer4(i));
						_mainscript.SetRegionSoldatenPlayer4(i,0);
						_mainscript.SetRegionKanonenPlayer4(i,0);
					}
				}
				if(_mainscript.GetRegionSoldatenPlayer4(i)<=0 && _mainscript.GetRegionKanonenPlayer4(i)<=0)
				{
					kampf = 0;
				}
			}
		}
		// Festung Player 4
		else if(_mainscript.GetRegionOwner(i)==4)
		{
			// Verteidiger die hinzugekommen sind
			_mainscript.SetRegionSoldaten(i,(_mainscript.GetRegionSoldatenPlayer4(i)+_mainscript.GetRegionSoldaten(i)));
			// Clearing player 4's column after merging it means the owner's units are counted
			// once, in the garrison only.
			_mainscript.SetRegionSoldatenPlayer4(i,0);
			// Arriving player 4 cannons join the stationed ones, so 0 held plus 2 arriving makes
			// 2.
			_mainscript.SetRegionKanonen(i,(_mainscript.GetRegionKanonenPlayer4(i)+_mainscript.GetRegionKanonen(i)));
			_mainscript.SetRegionKanonenPlayer4(i,0);

			// Player 1 attacks first in a region held by player 4, followed by players 2 and 3.
			kampf = 1;
			while(kampf==1)
			{
				if(_mainscript.GetRegionSoldatenPlayer1(i)>0 || _mainscript.GetRegionKanonenPlayer1(i)>0)
				{
					if(_mainscript.GetRegionSoldatenPlayer1(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer1(i,_mainscript.GetRegionSoldatenPlayer1(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer1(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer1(i,_mainscript.GetRegionKanonenPlayer1(i)-1);
					}
					if(_mainscript.GetRegionSoldatenPlayer1(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.70f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer1(i,_mainscript.GetRegionSoldatenPlayer1(i)-1);
					}
					// Player 1 cannons against garrison soldiers. Any roll above 0.30 (0.45 with
					// the bonus) removes a defending soldier.
					if(_mainscript.GetRegionKanonenPlayer1(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.30f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer1(i,_mainscript.GetRegionKanonenPlayer1(i)-1);
					}
					// Emptying the garrison hands the region from player 4 to player 1.
					if(_mainscript.GetRegionSoldaten(i)<=0 && _mainscript.GetRegionKanonen(i)<=0)
					{
						kampf = 0;
						_mainscript.SetRegionOwner(i,1);
						_mainscript.SetRegionBevoelkerung(i,_mainscript.GetRegionBevoelkerung(i)/2);
						if(_mainscript.GetRegionBevoelkerung(i)<=5)
							_mainscript.SetRegionBevoelkerung(i,5);
						_mainscript.SetRegionSlot(i, 1, 0);
						_mainscript.SetRegionSlot(i ,2, 0);
						_mainscript.SetRegionSlot(i ,3, 0);
						_mainscript.SetRegionSlot(i ,4, 0);
						_mainscript.SetRegionSlot(i ,5, 0);
						_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldatenPlayer1(i));
						_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonenPlayer1(i));
						_mainscript.SetRegionSoldatenPlayer1(i,0);
						_mainscript.SetRegionKanonenPlayer1(i,0);
					}
				}
				if(_mainscript.GetRegionSoldatenPlayer1(i)<=0 && _mainscript.GetRegionKanonenPlayer1(i)<=0)
				{
					kampf = 0;
				}
			}

			// Player 2 attacks next, against whichever garrison now holds the region.
			kampf = 1;
			while(kampf==1)
			{
				if(_mainscript.GetRegionSoldatenPlayer2(i)>0 || _mainscript.GetRegionKanonenPlayer2(i)>0)
				{
					if(_mainscript.GetRegionSoldatenPlayer2(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer2(i,_mainscript.GetRegionSoldatenPlayer2(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer2(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer2(i,_mainscript.GetRegionKanonenPlayer2(i)-1);
					}
					if(_mainscript.GetRegionSoldatenPlayer2(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.70f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer2(i,_mainscript.GetRegionSoldatenPlayer2(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer2(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.30f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer2(i,_mainscript.GetRegionKanonenPlayer2(i)-1);
					}
					// A capture here makes player 2 the owner.
					if(_mainscript.GetRegionSoldaten(i)<=0 && _mainscript.GetRegionKanonen(i)<=0)
					{
						kampf = 0;
						_mainscript.SetRegionOwner(i,2);
						_mainscript.SetRegionBevoelkerung(i,_mainscript.GetRegionBevoelkerung(i)/2);
						if(_mainscript.GetRegionBevoelkerung(i)<=5)
							_mainscript.SetRegionBevoelkerung(i,5);
						_mainscript.SetRegionSlot(i, 1, 0);
						_mainscript.SetRegionSlot(i ,2, 0);
						_mainscript.SetRegionSlot(i ,3, 0);
						_mainscript.SetRegionSlot(i ,4, 0);
						_mainscript.SetRegionSlot(i ,5, 0);
						_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldatenPlayer2(i));
						_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonenPlayer2(i));
						_mainscript.SetRegionSoldatenPlayer2(i,0);
						_mainscript.SetRegionKanonenPlayer2(i,0);
					}
				}
				if(_mainscript.GetRegionSoldatenPlayer2(i)<=0 && _mainscript.GetRegionKanonenPlayer2(i)<=0)
				{
					kampf = 0;
				}
			}

			// Player 3 attacks last in a region owned by player 4.
			kampf = 1;
			while(kampf==1)
			{
				if(_mainscript.GetRegionSoldatenPlayer3(i)>0 || _mainscript.GetRegionKanonenPlayer3(i)>0)
				{
					if(_mainscript.GetRegionSoldatenPlayer3(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer3(i,_mainscript.GetRegionSoldatenPlayer3(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer3(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.50f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer3(i,_mainscript.GetRegionKanonenPlayer3(i)-1);
					}
					if(_mainscript.GetRegionSoldatenPlayer3(i)>0 && _mainscript.GetRegionKanonen(i)>0)
					{
						if(Random.value > (bonus + 0.70f))
							_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonen(i)-1);
						else
							_mainscript.SetRegionSoldatenPlayer3(i,_mainscript.GetRegionSoldatenPlayer3(i)-1);
					}
					if(_mainscript.GetRegionKanonenPlayer3(i)>0 && _mainscript.GetRegionSoldaten(i)>0)
					{
						if(Random.value > (bonus + 0.30f))
							_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldaten(i)-1);
						else
							_mainscript.SetRegionKanonenPlayer3(i,_mainscript.GetRegionKanonenPlayer3(i)-1);
					}
					// If player 3 empties the garrison, it becomes the owner, and its survivors
					// form the garrison below.
					if(_mainscript.GetRegionSoldaten(i)<=0 && _mainscript.GetRegionKanonen(i)<=0)
					{
						kampf = 0;
						_mainscript.SetRegionOwner(i,3);
						_mainscript.SetRegionBevoelkerung(i,_mainscript.GetRegionBevoelkerung(i)/2);
						if(_mainscript.GetRegionBevoelkerung(i)<=5)
							_mainscript.SetRegionBevoelkerung(i,5);
						_mainscript.SetRegionSlot(i, 1, 0);
						_mainscript.SetRegionSlot(i ,2, 0);
						_mainscript.SetRegionSlot(i ,3, 0);
						_mainscript.SetRegionSlot(i ,4, 0);
						_mainscript.SetRegionSlot(i ,5, 0);
						_mainscript.SetRegionSoldaten(i,_mainscript.GetRegionSoldatenPlayer3(i));
						_mainscript.SetRegionKanonen(i,_mainscript.GetRegionKanonenPlayer3(i));
						_mainscript.SetRegionSoldatenPlayer3(i,0);
						_mainscript.SetRegionKanonenPlayer3(i,0);
					}
				}
				// Once this loop ends, the battle for region i is fully settled and the method
				// returns.
				if(_mainscript.GetRegionSoldatenPlayer3(i)<=0 && _mainscript.GetRegionKanonenPlayer3(i)<=0)
				{
					kampf = 0;
				}
			}
		}
	}
}
