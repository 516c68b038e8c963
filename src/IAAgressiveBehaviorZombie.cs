using UnityEngine;
using Fenvario;

	/// <summary>
	/// Versão agressiva da I.A dos zumbis.
	/// </summary>
	public class IAAgressiveBehaviorZombie : IIABehaviorZombie { 
		
		/// <summary>
		/// Rigidbody mass captured at start. It is restored whenever an attack or push ends,
		/// because attacks raise the mass.
		/// </summary>
		float massOfZombie; 

		Vector3 wayPointTarget;

		Vector3 lastForward;
		Vector3 nextForward;
		Vector3 auxVector;

		Vector3 posTarget;

		Quaternion to;
		Quaternion from;

		bool iMove;
		bool followingPlayer;
		bool deviationObject;
		bool movingToWaypoint;
		bool attackingPlayer;
		bool colliderWithPlayer;
		bool grabPlayer;
		bool pushedForPlay;

		bool someoneGrabPlayer;
		bool changeToPosWayPoint;

		bool isEnterWayPoint;

		Transform playerPointFollow;
		float playerPointFollowDistance;

		bool followingPointPlayer;

		float countTimeDistancePoint;
		/// <summary>
		/// Seconds between checks of whether the zombie has come close enough to stop heading for
		/// its follow point and go straight for the player.
		/// </summary>
		float timeToCalculateDistancePoint = 0.4f;

		/// <summary>
		/// A value of -1 means no waypoint has been entered yet. Periodic raycast checks are
		/// skipped until a waypoint trigger sets this.
		/// </summary>
		int actualWayPointID = -1;  
		
		/// <summary>
		/// Starting at MaxValue makes the first eligible frame run the check at once instead of
		/// waiting one full interval.
		/// </summary>
		float timeRestantToShotRayCast = float.MaxValue; 

		//Angulo que será gerado para todos os zombies para desviar de obstáculos.		
		float angleToDeviation = 90.0f;

		int idDP;
		
		//Pontos mínimos e máximos que um zumbi pode ir ou retornar.
		//Variação mínima da distancia de desvio.
		float minDistanceBound; 
		
		//Variação maxima da distancia de desvio.
		float maxDistanceBound;
		
		/// <summary>
		/// Controle do zumbi colisão em stay.
		/// </summary>
		int lastOnStayObjectID;
		/// <summary>
		/// Time.time when the current stay object was first recorded, not an elapsed duration.
		/// </summary>
		float timeSameOnStayObjectID;
		
		//Atualiza o target depois da atualização FIXE. Nesse caso da rotação.
		bool postUpdateTargetRotation;
		
		/// <summary>
		/// Atualiza o comportamento agressivo do zumbi a cada quadro.
		/// </summary> 
		public override void updateZombie(){       
			
			//Se o zumbi esta indo em direção a um waypoint inacessível, mude o destino para o waypoint válido.
			if(changeToPosWayPoint){
				
				// Once the zombie is within marginToHitTarget on the XZ plane of its current
				// target, it switches to the waypoint target computed on trigger entry.
				if(contextZombie.marginToHitTarget >= UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, target.x, contextZombie.zombieTransform.position.z, target.z)){
					target = posTarget;
					updateTargetRotation();
					deviationObject = false; 
					movingToWaypoint = true; 
					changeToPosWayPoint = false;			
				} 
			}
			
			//Causa cpu reduzir, o zumbi calcula um vector(raycast/spherecast) para checar se pode ir reto a direção de um objetivo(player/waypoint).	
			if(timeRestantToShotRayCast >= contextZombie.timeShotRayCast && !attackingPlayer && actualWayPointID != -1){
				
				checkFollowPlayerAndPossibleCollision();			
				timeRestantToShotRayCast = 0.0f; 
				
			}else{
				timeRestantToShotRayCast += Time.deltaTime; 
			}
			
			if(iMove && !attackingPlayer)
			{
				if(followingPlayer){
					
					// The zombie first heads to its assigned point around the player. Every
					// timeToCalculateDistancePoint seconds it switches to the player itself once
					// within that point's distance plus a 0.3 margin.
					if(followingPointPlayer){
						
						target = playerPointFollow.position;
						
						if(countTimeDistancePoint >= timeToCalculateDistancePoint){
							
							float dist = UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, contextZombie.playerTransform.position.x, contextZombie.zombieTransform.position.z, contextZombie.playerTransform.position.z);
							
							if(dist < playerPointFollowDistance+0.3f){
								followingPointPlayer = false;
							}
							countTimeDistancePoint = 0.0f;
							
						}else{
							countTimeDistancePoint += Time.deltaTime;
						}
					}else{
						target = contextZombie.playerTransform.position;
					}
					
				}else if(deviationObject){
					
					//Se não existe follow player e existe um desvio de objeto, espere chegar no target de desvio e desaparece com o desvio e a verificação de obstáculos no caminho e volta a caminhar.
					if(contextZombie.marginObjectDeviation >= UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, target.x, contextZombie.zombieTransform.position.z, target.z)){ 
						deviationObject = false; 
						checkFollowPlayerAndPossibleCollision(); 
						if(!followingPlayer && !deviationObject){
							target = posTarget;			
						}
					}
					
				}else{
					
					// In the idle branch the loop sound is played and the check runs every frame,
					// and the raycast timer is reset so the periodic check does not repeat it this
					// frame.
					playStaySound();
					checkFollowPlayerAndPossibleCollision(); 
					timeRestantToShotRayCast = 0.0f;
				}
				
				updateTargetRotation();
				
				moveZombie();
				
				// Animation is skipped for off-camera zombies only when optimisation is enabled.
				if(contextZombie.visibleByCamera || !contextZombie.optimizeZombie){ 
					contextZombie.myAnimation.CrossFade(contextZombie.walkAnimation);	
				}	
			
			}else if(attackingPlayer){
				
				if(grabPlayer){
					
					// While the player is still grabbed, the bite repeats each time neither grab
					// animation is playing, so damage is paced by animation length.
					if(PushedButton.referenceButton.isGrabPlayer()){
						
						
						if(!contextZombie.myAnimation.IsPlaying(contextZombie.grabAnimation) && !contextZombie.myAnimation.IsPlaying(contextZombie.grabAttackAnimation)){
							
							contextZombie.zombieControllerReference.InstantiateObject(contextZombie.mouthPosition);
							CharacterLifeController.lifeCharacterReference.decLife(contextZombie.damage);
							playHitSound();
							contextZombie.myAnimation.CrossFade(contextZombie.grabAttackAnimation);
						}
						
					}else if(pushedForPlay){
						
						// The push-back animation drives recovery. While it plays the zombie moves
						// backwards; when it ends, all attack flags clear and the normal mass is
						// restored.
						if(!contextZombie.myAnimation.IsPlaying(contextZombie.pushedAnimation)){ 
							iMove = true;
							attackingPlayer = false;
							colliderWithPlayer = false;
							grabPlayer = false; 
							pushedForPlay = false;
							contextZombie.myRigidbody.mass = massOfZombie; 
						}else{
							backMoveZombie();
						}	
						
					}else{ 	
                      
						// The grab has ended, here meaning the player broke free, so this zombie
						// starts being pushed away.
						pushedForPlay = true; 
						someoneGrabPlayer = false;
						grabPlayer = false; 
						contextZombie.myAnimation.CrossFade(contextZombie.pushedAnimation);
					}
					
				}else{ 
					
					// A non-grabbing zombie is pushed off when a grab it saw start ends, or when
					// it is a grab-only zombie touching the player.
					if(contextZombie.canPushed && someoneGrabPlayer){
						
						if(!PushedButton.referenceButton.isGrabPlayer() || (contextZombie.justGrab && colliderWithPlayer)){ 
							pushedForPlay = true; 
							someoneGrabPlayer = false;
							contextZombie.myAnimation.CrossFade(contextZombie.pushedAnimation);
						}
						
					}else{
						
						someoneGrabPlayer = PushedButton.referenceButton.isGrabPlayer();
					}
					
					if(pushedForPlay){
						
						if(!contextZombie.myAnimation.IsPlaying(contextZombie.pushedAnimation)){
							iMove = true;
							attackingPlayer = false;
							colliderWithPlayer = false;
							grabPlayer = false; 
							pushedForPlay = false;
							contextZombie.myRigidbody.mass = massOfZombie;
						}else{
							backMoveZombie();
						}
						
					}else if(!contextZombie.myAnimation.IsPlaying(contextZombie.attackAnimation)){
						
						if(colliderWithPlayer){
							
							decLifePerson(contextZombie.damage);

							contextZombie.zombieControllerReference.InstantiateObject(contextZombie.playerTransform);
							contextZombie.myAnimation.CrossFade(contextZombie.attackAnimation);
							contextZombie.damagePerson = true;	

						}else{
							
							// Without contact, damage applies only within
							// distanceToPlayerTakeDamage on XZ. The zombie then goes back to
							// moving either way.
							float actualDist = UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, contextZombie.playerTransform.position.x, contextZombie.zombieTransform.position.z, contextZombie.playerTransform.position.z);
							if(actualDist <= contextZombie.distanceToPlayerTakeDamage){
								
								decLifePerson(contextZombie.damage);
								contextZombie.damagePerson = true;
							}
							
							iMove = true;
							attackingPlayer = false;
							
							contextZombie.myRigidbody.mass = massOfZombie;
						}
					}
				}
			}
		}

		/// <summary>
		/// Função que deve iniciar configurações da I.A. do comportamento do zumbi.
		/// </summary>
		public override void startZombie(ZombieContext context){          
			
			contextZombie = context;

			// The initial target is the zombie's own position, so it holds still until the first
			// path check.
			this.target = contextZombie.zombieTransform.position; 
			this.massOfZombie = contextZombie.myRigidbody.mass;

			// Reserves one of the player's surrounding follow points. It is released in
			// destroyZombie.
			idDP = PlayerPrincipalReference.playerReferenceObject.randomizeIDPointZombieFollow();
			playerPointFollow = PlayerPrincipalReference.playerReferenceObject.getPointZombieFollow(idDP);
			playerPointFollowDistance = PlayerPrincipalReference.playerReferenceObject.getDistancePointZombieFollow(idDP);

			minDistanceBound = 0.316229f;
			maxDistanceBound = 0.98488f;

			//Ângulo de desvio de objetos.
			angleToDeviation = UnityEngine.Random.Range(90.0f, 120.0f);
		}
		
		/// <summary>
		/// Função que roda quando o zumbi morre. Usada para configurar as variáveis desse zumbi morto após ele ser destruido.
		/// </summary>
		public override void destroyZombie(){
			
			//Libera o ponto de perseguição do player usado por esse zumbi.			
			PlayerPrincipalReference.playerReferenceObject.releaseDP(idDP);
			
			// Tells the grab button that its grabbing zombie died, so the player's grab state does
			// not remain set.
			if(this.grabPlayer){
				PushedButton.referenceButton.grabbedZombieDead();
			}
			
		}
		
		/// <summary>
		/// Esse método roda quando o zumbi colide e entra no collider do objetivo.
		/// </summary>
		public override void collisionEnter(Collision obj){
			
			if(obj.gameObject.tag == "Player"){
				
				//Zera a velocidade do zombie até ele atacar.
				this.contextZombie.myRigidbody.velocity = Vector3.zero;
				
				if(!pushedForPlay){

					onCollisionEnterWithPlayer(obj); 	
				}
				
			}else if(obj.gameObject.tag == "Home"){
				
				wayPointTarget = target;//Save a target antes de desviar.
				// A wide 180 degree turn away from the wall. wayPointTarget keeps the prior
				// target.
				target = this.generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 180.0f, 1.5f);
				updateTargetRotation();
				
			}else if(obj.gameObject.tag == "Enemy"){ 
                               
				//Verifica se o zumbi pode empurrar o zumbi em frente a ele ou se é desviado por outro zumbi de rota.
				bool pushZombieInFront = UtilsClass.comparisonFloatValues(obj.rigidbody.mass, contextZombie.massOnAttack, 0.2f);
				
				//Zombie bugado que agarra em um objeto e no outro e fica rodando num tanque 360.
				bool bug = preventZombieBug(obj);
				
				// When the head-on fix already produced a detour, no second detour is generated.
				if(!bug && pushZombieInFront){ 
					
					if(!deviationObject && !attackingPlayer){
						
						wayPointTarget = target;//Save a target antes de desviar.
						target = this.generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 55.0f, 1.0f); 
						updateTargetRotation();
					}
				} 
				
			}else if(obj.gameObject.tag == "Objetos"){
				
				if(!attackingPlayer){
					
					wayPointTarget = target;//Save a target antes de desviar.
					target = this.generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, contextZombie.zombieTransform.right, 90.0f, 1.5f);
					updateTargetRotation();
				}
			}
		}

		/// <summary>
		/// Este método roda quando o zumbi sai da colisão do objetivo.
		/// </summary>
		public override void collisionExit(Collision obj){
			
			if(obj.gameObject.tag == "Player"){
				
				colliderWithPlayer = false;
				
				if(lastOnStayObjectID == obj.gameObject.GetInstanceID()){
					resetOnCollisionStay(0);
				}
			}else if(lastOnStayObjectID == obj.gameObject.GetInstanceID()){ 
				resetOnCollisionStay(0);
			}
		}

		/// <summary>
		/// Este método roda quando o zumbi entra no trigger de outro objeto.
		/// </summary>
		public override void triggerEnter(Collider obj){ 
			
			//guarda o id do waypoint onde o player e o zumbi estão.
			if(obj.tag == "WayPoint"){ 
				
				// Expects the waypoint trigger's parent to carry a WayPointContext; otherwise this
				// throws.
				WayPointContext context = obj.transform.parent.gameObject.GetComponent<WayPointContext>();
				this.actualWayPointID = context.getID();

				if(TracePathWayPoint.TPWPInstance != null){					
                    // posTarget is refreshed only when the path tracer exists. Otherwise it keeps
                    // its last value, which is the zero vector if none was ever set.
                    posTarget = TracePathWayPoint.TPWPInstance.GetTargetZombieMovement(this.actualWayPointID, PlayerWayPoint.PlayerWaypointReference.getLastWayPoint(), contextZombie.zombieTransform.position);
				}
				movingToWaypoint = true; 
				// The switch to posTarget happens in updateZombie once the current target is
				// reached.
				changeToPosWayPoint = true;
				isEnterWayPoint = true;
			}
		}

		/// <summary>
		/// Este método roda quando o zumbi sai do trigger de outro objeto.
		/// </summary>
		public override void triggerExit(Collider obj){
			
			//Indica que o zumbi saiu do waypoint.
			if(obj.tag == "WayPoint"){ 
				
				isEnterWayPoint = false; 
			}
		}

		//Atualiza a rotação do target baseado na velocidade da rotação do target.
		void updateTargetRotation(){

            iMove = true;
            // The player is turned towards slowly, and other targets quickly.
            postUpdateTargetRotation = true; 

            if (followingPlayer)
            {
                updateTarget(ROTATION_STATE.Smooth_Slow);
            }
            else
            {
                updateTarget(ROTATION_STATE.Smooth_Fast);
            }
		}

		void updateTargetRotationImmediately(){

            //Força a mudança de rotação mais rápido. 
            updateTarget(ROTATION_STATE.Immediatly); 
		}		

		//Verifica se o zumbi deve seguir o player dependendo da distancia do enemy. Além de desviar de objetos no caminho para o player ou waypoint.
		//Vefifica se existe um objeto na frente do zumbi para desviar em outra rota.
		void checkFollowPlayerAndPossibleCollision(){
			
			//Dá check se o zumbi segue o player ou o waypoint.
			if(!deviationObject){
				
				//Configura para ver a distancia do player do zumbi.
				float attackPlayerDistance = contextZombie.distanceToAttackPlayer; 
				// Distance on the XZ plane only, so height differences are ignored.
				float dist = UtilsClass.euclidianDistance(contextZombie.zombieTransform.position.x, contextZombie.playerTransform.position.x, contextZombie.zombieTransform.position.z, contextZombie.playerTransform.position.z);
				RaycastHit hit;
				
				if(dist <= attackPlayerDistance){
					
					Vector3 foward = UtilsClass.createForwardFromTwoVectors(contextZombie.rayCastExitPoint.position, contextZombie.playerTransform.position); 
					
          // Line of sight uses the zombie's ignore mask, and the ray reaches only as far as the
          // attack distance.
          if(Physics.Raycast(contextZombie.rayCastExitPoint.position, foward, out hit, attackPlayerDistance, (int)contextZombie.layerMaskIgnoreRayCast))
          {
						if(hit.transform.tag == "Player"){
							//Setar variavéis para o zombie correr em direção ao jogador.	

							if(!followingPlayer){
								// The sound plays only on the transition into chasing, not on
								// every check.
								playToAttackSound();
							}

							followingPlayer = true;
							
							//Se a distancia do player até o objetivo é menor que a distancia mínima para seguir o player. Só segue sinal de que chegou perto.
							if((hit.distance * hit.distance) <= playerPointFollowDistance){
								followingPointPlayer = false;
							}else{
								followingPointPlayer = true;
								countTimeDistancePoint = 0.0f;
							}
							
							deviationObject = false;
							movingToWaypoint = false;
							target = contextZombie.playerTransform.position;
							updateTargetRotation();
							
						}else{
							
							//Não deve-se seguir o player.
							if(!movingToWaypoint){
								getNewWayPointbetweenZombiePlayer();
								followingPlayer = false;
								movingToWaypoint = true;
							}
						}
						
					}else{
						//Não deve-se seguir o player.
						if(!movingToWaypoint){
							getNewWayPointbetweenZombiePlayer();
							followingPlayer = false;
							movingToWaypoint = true;
						}
					}
				}else{
					//Não deve-se seguir o player. 
					//Devo configurar o target para o zombie vá para o próximo waypoint. 
					
					if(!movingToWaypoint){
						
						getNewWayPointbetweenZombiePlayer();
						followingPlayer = false;
						movingToWaypoint = true;
					}
				}
				
				//Verifica colisões a frente.
                if (!attackingPlayer && Physics.SphereCast(contextZombie.rayCastExitPoint.position, ((CapsuleCollider)contextZombie.myCollider).radius, contextZombie.zombieTransform.forward, out hit, contextZombie.distanceToValidateCollision))
                {
					
					//Checa colisão.
					if(!movingToWaypoint && !followingPlayer){
						if(hit.transform.tag == "RoadBlock"){
							
							wayPointTarget = target;//Save a target antes de desviar.
							target = this.generatePointForDeviationFromCollision(hit.collider, hit.point, contextZombie.zombieTransform.right, 50.0f, 1.5f);
							updateTargetRotation();
							
						}else if(hit.transform.tag == "Home"){
								
							wayPointTarget = target;//Save a target antes de desviar.
							target = this.generatePointForDeviationFromCollision(hit.collider, hit.point, contextZombie.zombieTransform.right, 50.0f, 1.5f);
							updateTargetRotation();
								
						}else if(hit.transform.tag != "Player" && hit.transform.tag != "Enemy"){
												
							wayPointTarget = target;//Save a target antes de desviar.
							target = this.generatePointForDeviationFromCollision(hit.collider, hit.point, contextZombie.zombieTransform.right, 50.0f, 1.5f);
							updateTargetRotation();
						}
					}else{
						
						// While chasing or heading to a waypoint, buildings are no longer avoided
						// by this sweep; only collisions handle them.
						if(hit.transform.tag != "Player" && hit.transform.tag != "Enemy" && hit.transform.tag != "Home"){
								
							wayPointTarget = target;//Save a target antes de desviar.
							target = this.generatePointForDeviationFromCollision(hit.collider, hit.point, contextZombie.zombieTransform.right, 50.0f, 1.5f);
							updateTargetRotation();
						}
					}
				}
			}
		}

		/// <summary>
		/// Obtém o ponto destino entre da triangulação entre player e zumbi. Próximo waypoint a ser atingido.
		/// </summary>
		void getNewWayPointbetweenZombiePlayer(){


            // Aims at a point between the zombie's waypoint and the player's last waypoint.
            target = TracePathWayPoint.TPWPInstance.GetMedianTargetPlayerAndZombie(actualWayPointID, PlayerWayPoint.PlayerWaypointReference.getLastWayPoint(), contextZombie.zombieTransform.position);           
			
			movingToWaypoint = true;
			followingPlayer = false;
			
			Vector3 foward = UtilsClass.createForwardFromTwoVectors(contextZombie.rayCastExitPoint.position, target); 
			float distance = Vector3.Distance(contextZombie.rayCastExitPoint.position, target);
			RaycastHit hit;
            if (Physics.Raycast(contextZombie.rayCastExitPoint.position, foward, out hit, distance, (int)contextZombie.layerMaskIgnoreRayCast))
            {
                // If anything other than the player blocks the line to that point, the route falls
                // back to a point within the zombie's own waypoint.
                if (!hit.transform.tag.Equals("Player"))
                {
                    target = TracePathWayPoint.TPWPInstance.GetMedianTargetPlayerAndZombie(actualWayPointID, actualWayPointID, contextZombie.zombieTransform.position);
                    movingToWaypoint = true;
                    followingPlayer = false;
                }
            }
			
			updateTargetRotation();
		}
		
		/// <summary>
		/// Callback para o on collision enter com collider do player.
		/// </summary>
		void onCollisionEnterWithPlayer(Collision obj){
			
			contextZombie.damagePerson = true;
			
			//Muda a massa para mais forte para que  ele possa pisotear o player.
			contextZombie.myRigidbody.mass = contextZombie.massOnAttack;
			target = contextZombie.playerTransform.position;

			updateTargetRotationImmediately();

			// Both clauses call zombieGrabPlayer. With justGrab true, the second runs again when
			// the first fails and canGrab is set, and that call may carry side effects.
			if((contextZombie.justGrab && !SceneController.instance.stats.hasDamageImmune() && PushedButton.referenceButton.zombieGrabPlayer(contextZombie.countTouchesToPushedZombie, contextZombie.zombieTransform.position))
				|| (contextZombie.canGrab && !SceneController.instance.stats.hasDamageImmune() && PushedButton.referenceButton.zombieGrabPlayer(contextZombie.countTouchesToPushedZombie, contextZombie.zombieTransform.position))){ 
				
				contextZombie.myAnimation.CrossFade(contextZombie.grabAnimation);
				iMove = false;
				attackingPlayer = true; 
				colliderWithPlayer = true;
				grabPlayer = true;
				pushedForPlay = false; 
				// Doubled mass while grabbing keeps the player from shoving it off physically.
				contextZombie.myRigidbody.mass = contextZombie.massOnAttack * 2.0f;
				
			}else{ 
				
				if(!contextZombie.justGrab){
					
					contextZombie.myAnimation.CrossFade(contextZombie.attackAnimation);
					someoneGrabPlayer = PushedButton.referenceButton.isGrabPlayer();
					
				}else{
					
					// Grab-only zombies that cannot grab treat damage immunity like an existing
					// grab, so they get pushed back.
					someoneGrabPlayer = PushedButton.referenceButton.isGrabPlayer() || SceneController.instance.stats.hasDamageImmune();
				} 
				
				iMove = false;
				attackingPlayer = true; 
				colliderWithPlayer = true; 
				pushedForPlay = false;
				if(contextZombie.iamAlive()){ 
					grabPlayer = false; 
				}	
			}
		}

		void decLifePerson(float damage){
			
			// Damage applies only while the damagePerson flag is set by the collision or attack
			// code.
			if(contextZombie.damagePerson){ 
				CharacterLifeController.lifeCharacterReference.decLife(damage);
				playHitSound();
			}	
		}
		
		//Desvia a rota do zumbi baseado em um target auxiliar de acordo com a posição da colisão.
		Vector3 generatePointForDeviationFromCollision(Collider colliderObj, Vector3 collisionPoint, Vector3 rightDirection,  float rotValue, float diameter){
			
			//Calcula a projeção do ponto de colisão e do centro do objeto na direção lateral.
			float realDir = (collisionPoint.x * rightDirection.x) + (collisionPoint.z * rightDirection.z);
			float objCenterRealDir = (colliderObj.bounds.center.x * rightDirection.x) + (colliderObj.bounds.center.z * rightDirection.z);
			
			float foward = 0.0f;
			// The centre-to-corner distance of the bounds on XZ, used as the object's size.
			float objectSize = UtilsClass.euclidianDistanceIgnoreY(colliderObj.bounds.center, colliderObj.bounds.max);
			
			// Object size is clamped to the bounds, then padded by the zombie's width times
			// diameter. For example, size 2.0 gives 0.98488 plus width times 1.5.
			if(objectSize < minDistanceBound){ 
				
				foward =  minDistanceBound + (contextZombie.myCollider.bounds.size.x*diameter);
				
			}else if(objectSize > maxDistanceBound){

				foward =  maxDistanceBound + (contextZombie.myCollider.bounds.size.x*diameter);
				
			}else{ 
				
				foward = objectSize + (contextZombie.myCollider.bounds.size.x*diameter);
			}
			
			//Angulo de colisão do objeto na direita.
			float rotAngle = 0;
			
			if(realDir > objCenterRealDir){
				rotAngle = rotValue;
			}else{
				rotAngle = -rotValue;
			}
			
			//Calcula o deslocamento de alvo. Gera o ponto de destino do zumbi * diametro da colisão
			float angle = (contextZombie.zombieTransform.rotation.eulerAngles.y + rotAngle) * Mathf.Deg2Rad;
			
			float x = Mathf.Cos(angle);
			float z = Mathf.Sin(angle);
			
			//Gerar o vetor de deslocamento do alvo por causa da colisão do obj.
			Vector3 direction = new Vector3(z, 0, x);
			
			deviationObject = true;
			followingPlayer = false;
			
			// The detour is shortened to stop at the first obstacle hit, cast from the ray exit
			// point with no layer mask.
			foward = verifiesDirectionHasCollision(direction, foward);
			
			return (direction*foward)+collisionPoint;
		}
		
		float verifiesDirectionHasCollision(Vector3 direction, float distance){
			
			RaycastHit hit;
			if(Physics.Raycast(this.contextZombie.rayCastExitPoint.position, direction, out hit, distance)){
				
				return hit.distance;
			}
			return distance;
		}
		
		void playToAttackSound(){ 
			getSoundSystem().playAudio(ZombieSoundsManager.ZOMBIE_SOUND_TYPE.LOOK_PLAYER);
		}
		
		void playHitSound(){ 
			getSoundSystem().playAudio(ZombieSoundsManager.ZOMBIE_SOUND_TYPE.ATTACK);
		}
		
		void playStaySound(){ 
			
			getSoundSystem().playLoopAudio(ZombieSoundsManager.ZOMBIE_SOUND_TYPE.STAY);
		}
		
		//Previne um bug que ocorre as vezes quando zumbis estão um atrás do outro na horizontal e se chocam entre si e rodam 360 graus graças a rotação que é invertida para o zumbi e essas duas forças eles mesmo se enganam e fica grudados no código de detecção de colisão e ficam rodando direto.
		//Esse bug ocorre apenas se os zumbis estão de frentes um pro outro. NA mesma linha entre si.
		bool preventZombieBug(Collision other){ 
			
			bool preventBug = false;
			
			//Obtém a eurler angles de itens que causam possível bug.
			float thisAng = contextZombie.zombieTransform.rotation.eulerAngles.y;
			float otherAng = other.transform.rotation.eulerAngles.y;
			
			// dif is zero when the two headings are exactly opposite. For example, yaws of 10 and
			// 190 give |180-180| = 0, so the pair counts as head-on.
			float dif = UtilsClass.Abs(UtilsClass.Abs(thisAng - otherAng) - 180.0f);  
			
			if(dif <= contextZombie.zombieBugRotVariation){
				
				wayPointTarget = target;//Save a target antes de desviar.
				target = this.generatePointForDeviationFromCollision(other.collider, other.contacts[0].point, contextZombie.zombieObject.transform.right, 50.0f, 1.5f);
				updateTargetRotation();
				preventBug = true;
				
			}
			
			return preventBug;
		}

		/// <summary>
		/// Verifica se possui colisão em stay que não possa ser tratada por enter. Se possuir trata.
		/// </summary>
		public override void collisionStay(Collision obj, float callStepTime){            
			
			//Se pode atacar o player, é ignorado essa trava do zumbi.
            if (!attackingPlayer) 
            {
                // Only a new stay object is tracked while the slot is empty. The zombie deviates
                // after staying in contact with the same object for timeToColisionStay seconds.
                if (obj.gameObject.tag == "Enemy" || obj.gameObject.tag == "Player" || obj.gameObject.tag == "Objetos" || obj.gameObject.tag == "Home" || obj.gameObject.tag == "RoadBlock")
                {
                    if (this.lastOnStayObjectID == obj.gameObject.GetInstanceID())
                    {

                        if ((Time.time - this.timeSameOnStayObjectID) > ZombieContext.timeToColisionStay)
                        {

                            simpleDeviation(obj);
                            // Resetting to zero frees the slot so the next stay object can be
                            // tracked.
                            resetOnCollisionStay(0);
                        }

                    }
                    else if (this.lastOnStayObjectID == 0)
                    {

                        resetOnCollisionStay(obj.gameObject.GetInstanceID());
                    }
                }
            }
		}
		
		/// <summary>
		/// Reseta variáveis para controlar o(s) zumbi(s) que ficam em conflito por causa da colisão em stay
		/// </summary> 
		void resetOnCollisionStay(int newInstanceID){  
			
			this.lastOnStayObjectID = newInstanceID;
			this.timeSameOnStayObjectID = Time.time;
		}
		
		/// <summary>
		/// Deviation é uma subrotina de colisão por enter.
		/// </summary>
		void simpleDeviation(Collision obj){
			
			wayPointTarget = target;//Save a target antes de desviar.
			target = generatePointForDeviationFromCollision(obj.collider, obj.contacts[0].point, this.contextZombie.zombieTransform.right, this.angleToDeviation, 1.0f);
			updateTargetRotation();			
		}   

	} 
